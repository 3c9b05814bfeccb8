/*
 * Implements the control's COM event interface as a sink object that keeps a reference to its
 * owning wrapper control.
 */
namespace AxENFORMSIGDISPLAYLib {
    
    /// <summary>
    /// With no class interface generated, COM callers reach this object only through the events
    /// interface it implements.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    public class AxENFormSigDisplayEventMulticaster : ENFORMSIGDISPLAYLib._DENFormSigDisplayEvents {
        
        private AxENFormSigDisplay parent;
        
        public AxENFormSigDisplayEventMulticaster(AxENFormSigDisplay parent) {
            this.parent = parent;
        }
    }
}
