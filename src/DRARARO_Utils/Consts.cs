namespace DRARARO_Utils
{
    /// <summary>
    /// Constants shared by the forms.
    /// </summary>
    public static class Consts
    {
        /// <summary>
        /// Classifier ids (CLASSIFIERS.CL_ID) that the forms refer to.
        /// </summary>
        public enum CL_Types
        {
            TypeUnivers = 10,
            GN_TYPE = 10,
            TypeGS = 11,
            TypeHP = 13,
            MARK_TYPE_NAME = 14,
            CENTER_TYPE = 15
        }

        /// <summary>
        /// Processing state of a record, stored as one letter in STATUS.
        /// </summary>
        public enum ProcessingStatus
        {
            Новый = 0,
            Запись_удалена = 1
        }

        public static string GetProcessingStatus(int status)
        {
            return status == (int)ProcessingStatus.Запись_удалена ? "D" : "A";
        }
    }
}
