/*
 * The form factory the kernel hands out for MelvinixDMS.WinForms.IFormFactory: each Create makes a
 * new form of the asked type through the kernel, so a form's constructor arguments are resolved too.
 */
using System.Windows.Forms;
using Ninject;

namespace melvinix
{
    public static partial class DI
    {
        public class FormFactory : MelvinixDMS.WinForms.IFormFactory
        {
            private readonly IKernel kernel;

            public FormFactory(IKernel kernel)
            {
                this.kernel = kernel;
            }

            public T Create<T>() where T : Form
            {
                return kernel.Get<T>();
            }
        }
    }
}
