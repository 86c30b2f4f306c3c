// ClsWebInventory.DocumentTemplateSetting_Data: the template setting of one document type (table documenttemplatesetting).
namespace ClsWebInventory
{
    public class DocumentTemplateSetting_Data
    {
        public int DocumentTypeID { get; set; }
        public string DocumentTypeName { get; set; } = "";
        public int UsePrice { get; set; }
        public int MaxLenTemplatecode { get; set; }
    }
}
