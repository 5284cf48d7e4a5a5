/*
 * Plain data types with public get/set properties and no logic form a tree: Content is the root
 * and holds one object for each section, and Declaration holds two lists of Item records. Every
 * property is null until it is assigned, so code that walks the tree must check each level first.
 */
using System.Collections.Generic;

#pragma warning disable 1591
namespace vBHXH.Utils
{    
    public class Content
    {
        /// <summary>
        /// The property has the same name as its type, which C# allows; the compiler decides from
        /// context whether SVAN means the property or the type.
        /// </summary>
        public SVAN SVAN { get; set; }
             
        public From From { get; set; }
             
        public To To { get; set; }
            
        public Subject Subject { get; set; }
             
        public Reference Reference { get; set; }
            
        public Declaration Declaration { get; set; }
    }


    public class SVAN
    {
        public string TaxCode { get; set; }
        public string Name { get; set; }
    }

    public class From
    {
        public string UserName { get; set; }
        public string IdentityCode { get; set; }
    }

    public class To
    {
        public string Scode { get; set; }
    }

    public class Subject
    {
        public string FunctionCode { get; set; }
        public string FunctionName { get; set; }
    }

    public class Reference
    {
        public string MessageID { get; set; }
        /// <summary>
        /// The date is kept as a string, so its format is never checked here.
        /// </summary>
        public string SendDate { get; set; }
        public string Version { get; set; }
        public string VerifyStatus { get; set; }
    }

    public class Declaration
    {
        /// <summary>
        /// Both lists use Item, so attachments and listed documents share one set of fields, and
        /// either list can be null.
        /// </summary>
        public List<Item> AttachFile { get; set; }
        public List<Item> DocumentList { get; set; }
    }

    public class Item
    {
        public string DocumentCode { get; set; }
        public string DocumentName { get; set; }
        public string FileName { get; set; }
        public string FileData { get; set; }
        public string AttachName { get; set; }
    }
}

#pragma warning disable 1591
