/*
 * The program's Ninject kernel (melvinix.DI.KernelManager.Kernel). Main sets it up once before the
 * sign-in; screens resolve the document module's form factory from it and let the factory make
 * their forms (frmGRVN, ctrlCustomerDetail, ctrlSupplierDetail: DI.KernelManager.Kernel.Get<IFormFactory>()).
 */
using Ninject;

namespace melvinix
{
    public static partial class DI
    {
        public static class KernelManager
        {
            private static IKernel kernel;

            /// <summary>
            /// The kernel, made with the program's bindings on first use if Main has not made it.
            /// </summary>
            public static IKernel Kernel
            {
                get
                {
                    if (kernel == null)
                        Initialize();
                    return kernel;
                }
            }

            /// <summary>
            /// Makes the kernel and its bindings. Forms are classes with public constructors, so
            /// the kernel makes each one the factory asks for without a binding of its own.
            /// </summary>
            public static void Initialize()
            {
                StandardKernel k = new StandardKernel();
                k.Bind<MelvinixDMS.WinForms.IFormFactory>().To<FormFactory>().InSingletonScope();
                kernel = k;
            }
        }
    }
}
