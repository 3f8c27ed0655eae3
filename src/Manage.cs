/*
 * Lists the classifiers returned by DBHelper in the left grid. Each time the focused classifier
 * changes, its stored structure fragment is parsed into a DataTable and bound to the attribute
 * grid. That table's column names match the FieldName values set on the attribute grid's columns.
 * If the fragment cannot be parsed, the attribute grid gets no data source.
 */
using System;
using System.Windows.Forms;
using SyroNixCore;
using System.Data;

namespace SyroNix
{
    public partial class Manage : DevExpress.XtraEditors.XtraForm
    {
        public Manage()
        {
            InitializeComponent();
            // Only the first table is bound, and its columns must carry the CL_NAME, CL_NOTE,
            // CL_ID and CL_STRUCT names that the classifier columns use.
            grClassifiers.DataSource = DBHelper.GetClassifiers().Tables[0];
        }

        private void classifiersView_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e)
        {
            // CL_STRUCT is a hidden column of the classifier table; it is read here to rebuild the
            // attribute grid for the focused row. With no focused row the structure is empty.
            String xml = Convert.ToString(((DevExpress.XtraGrid.Views.Grid.GridView)sender).GetFocusedRowCellValue("CL_STRUCT"));
            this.grAttrs.DataSource = this.XML2DataSet(xml);
 
        }

        private DataTable XML2DataSet(String xml)
        {
            System.Xml.XmlDocument xd = new System.Xml.XmlDocument();
            try
            {
                // The structure is stored as sibling elements with no single root, so one is
                // added: "<a/><a/>" becomes "<attrs><a/><a/></attrs>". An empty string gives a
                // table with no rows.
                xd.LoadXml("<attrs>" + xml + "</attrs>");
            }
            catch (System.Xml.XmlException)
            {
                return null;
            }

            System.Xml.XmlElement el = xd.DocumentElement;

            DataTable ds = new DataTable();
            ds.Columns.Add("name");
            ds.Columns.Add("code");
            ds.Columns.Add("type");
            ds.Columns.Add("main", typeof(Boolean));
            ds.Columns.Add("mand", typeof(Boolean));
            ds.Columns.Add("displ", typeof(Boolean));
            ds.Columns.Add("maxlen");
            ds.Columns.Add("mantnum");
            ds.Columns.Add("minval");
            ds.Columns.Add("maxval");
            foreach (System.Xml.XmlNode node in el.ChildNodes)
            {
                // The name, code, type, main, mand and displ attributes are required here, because
                // a missing one makes .Value throw. The flags are parsed with Convert.ToByte
                // before they go into Boolean columns.
                ds.Rows.Add(new object[] { node.Attributes["name"].Value,
                    node.Attributes["code"].Value,
                    node.Attributes["type"].Value,
                    Convert.ToByte(node.Attributes["main"].Value),
                    Convert.ToByte(node.Attributes["mand"].Value),
                    Convert.ToByte(node.Attributes["displ"].Value),
                    node.Attributes["maxlen"] != null ? node.Attributes["maxlen"].Value : null,
                    node.Attributes["mantnum"] != null ? node.Attributes["mantnum"].Value : null,
                    node.Attributes["minval"] != null ? node.Attributes["minval"].Value : null,
                    node.Attributes["maxval"] != null ? node.Attributes["maxval"].Value : null
                });
            }
            return ds;
        }
    }
}
