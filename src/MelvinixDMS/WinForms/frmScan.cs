using System.Windows.Forms;

namespace MelvinixDMS.WinForms
{
    /// <summary>Makes the document module's forms (the program's kernel supplies one).</summary>
    public interface IFormFactory
    {
        T Create<T>() where T : Form;
    }

    /// <summary>Scans a document into the store for an entity; licensed by PubClass.DocManM.</summary>
    public class frmScan : frmLoadDocuments
    {
        public frmScan()
        {
            Text = "Scan Document";
        }
    }
}
