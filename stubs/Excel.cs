// Stand-in for Excel and Office: an in-memory workbook with only the members that the add-in calls.
using System.Collections.Generic;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        /// <summary>
        /// A writable field fixed at "16.0" here, unlike Excel's read-only property that reports
        /// the running version.
        /// </summary>
        public string Version = "16.0";
        public Workbook ActiveWorkbook = new Workbook();
    }

    public class Workbook
    {
        public CustomXMLParts CustomXMLParts = new CustomXMLParts();
        public object CustomDocumentProperties = new DocumentProperties();
        public Model Model = new Model();
        public bool Saved;

        /// <summary>
        /// Only sets Saved to true; unlike Excel, nothing is written to disk.
        /// </summary>
        public void Save()
        {
            Saved = true;
        }
    }

    public class Model
    {
        public List<string> Done = new List<string>();

        /// <summary>
        /// Only records the call's name; no data model is loaded, unlike Excel.
        /// </summary>
        public void Initialize()
        {
            Done.Add("Initialize");
        }

        public void Refresh()
        {
            Done.Add("Refresh");
        }
    }

    public class Collection<T>
    {
        internal List<T> Items = new List<T>();

        public int Count { get { return Items.Count; } }

        // From 1 to Count, as in Office.
        public T this[int Index] { get { return Items[Index - 1]; } }
    }

    public class CustomXMLParts : Collection<CustomXMLPart>
    {
        public CustomXMLPart Add(string XML)
        {
            var Part = new CustomXMLPart { Id = "{" + System.Guid.NewGuid() + "}", XML = XML, Owner = this };
            Items.Add(Part);
            return Part;
        }

        public CustomXMLPart SelectByID(string Id)
        {
            return Items.Find(p => p.Id == Id);
        }
    }

    public class CustomXMLPart
    {
        internal CustomXMLParts Owner;
        public string Id;
        public string XML;

        public void Delete()
        {
            Owner.Items.Remove(this);
        }
    }

    public class DocumentProperties : Collection<DocumentProperty>
    {
        public DocumentProperty Add(string Name, bool LinkToContent, Core.MsoDocProperties Type, object Value)
        {
            var Property = new DocumentProperty { Name = Name, Value = Value };
            Items.Add(Property);
            return Property;
        }
    }

    public class DocumentProperty
    {
        public string Name;
        public object Value;
    }
}

namespace Microsoft.Office.Core
{
    public enum MsoDocProperties
    {
        msoPropertyTypeString = 4
    }

    public interface IRibbonControl
    {
    }
}
