namespace AxENFORMSIGDISPLAYLib {
    
    /// <summary>
    /// Windows Forms host of the signature display ActiveX control; each method passes on to the
    /// control and throws InvalidActiveXStateException while the control is not created. The
    /// control's event interface declares no events, so no event sink is connected.
    /// </summary>
    [System.Windows.Forms.AxHost.ClsidAttribute("{5c049a98-7e2b-11d2-a5cc-006097920d12}")]
    [System.ComponentModel.DesignTimeVisibleAttribute(true)]
    public class AxENFormSigDisplay : System.Windows.Forms.AxHost {
        
        private ENFORMSIGDISPLAYLib._DENFormSigDisplay ocx;
        
        public AxENFormSigDisplay() : 
                base("5c049a98-7e2b-11d2-a5cc-006097920d12") {
        }
        
        public virtual void SetOPOSBCNIBBLESignatureData(string lpszSigData) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("SetOPOSBCNIBBLESignatureData", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            this.ocx.SetOPOSBCNIBBLESignatureData(lpszSigData);
        }
        
        public virtual string ConvertSignatureToImageBuffer(int lOutputFormat, int lOutputWidth, int lOutputHeight, bool bDrawBorder) {
            if ((this.ocx == null)) {
                throw new System.Windows.Forms.AxHost.InvalidActiveXStateException("ConvertSignatureToImageBuffer", System.Windows.Forms.AxHost.ActiveXInvokeKind.MethodInvoke);
            }
            return this.ocx.ConvertSignatureToImageBuffer(lOutputFormat, lOutputWidth, lOutputHeight, bDrawBorder);
        }
        
        protected override void AttachInterfaces() {
            try {
                this.ocx = ((ENFORMSIGDISPLAYLib._DENFormSigDisplay)(this.GetOcx()));
            }
            catch (System.Exception ) {
            }
        }
    }
}
