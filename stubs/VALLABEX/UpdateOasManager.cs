// Stand-in for VALLABEX.TORSABEX.OAS.BusinessFacade, the object-update service that only CL_Address names: an instance per folder and callback.
using System.Collections.Generic;

namespace VALLABEX.TORSABEX.OAS.BusinessFacade
{
    public delegate void OasObjectLoadingCallback(string objectName);

    public class UpdateOasManager
    {
        private static readonly Dictionary<string, UpdateOasManager> instances = new Dictionary<string, UpdateOasManager>();

        private UpdateOasManager(string folder, OasObjectLoadingCallback callback)
        {
            Folder = folder;
            Callback = callback;
        }

        public string Folder { get; }
        public OasObjectLoadingCallback Callback { get; }

        public static UpdateOasManager GetInstance(string folder, OasObjectLoadingCallback callback)
        {
            UpdateOasManager manager;
            if (!instances.TryGetValue(folder, out manager))
                instances[folder] = manager = new UpdateOasManager(folder, callback);
            return manager;
        }
    }
}
