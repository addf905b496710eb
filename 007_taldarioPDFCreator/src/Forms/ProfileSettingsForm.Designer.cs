#pragma warning disable 1591

namespace taldario.PDFCreator.Forms {
    public partial class ProfileSettingsForm {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void SetControlsEnabled(bool enabled) {
            RmurqaAc5M.Enabled = enabled;
            tCxrsGlqc8.Enabled = enabled;
            clvrzyynVu.Enabled = enabled;
            zPbrmQk7HP.Enabled = enabled;
            K1MrBRqxSR.Enabled = enabled;
            WgRrukpX8u.Enabled = enabled;
            k5or41HHjA.Enabled = enabled;
            alPr1jUCdV.Enabled = enabled;
            H5srRqXvsN.Enabled = enabled;
            FncrgWT9cL.Enabled = enabled;
            g6AXGrVyAW.Enabled = enabled;
            E9nXKsyqyf.Enabled = enabled;
            Ul5MMv7dbV.Enabled = enabled;
            HGbMDwtT8c.Enabled = enabled;
            RaCYgR246Z.Enabled = enabled;
            ALHYSd5c6w.Enabled = enabled;
            tjkMQL4aaq.Enabled = enabled;
            IdGMk825jc.Enabled = enabled;
            ymvMGiVIJM.Enabled = enabled;
            YbvMbObKKe.Enabled = enabled;
            QcmMXgqlq4.Enabled = enabled;
            foreach (Controls.ActionControl actionControl in FmFrXKhlT6) {
                actionControl.Enabled = enabled;
            }
            Y8oMycc6un.Enabled = enabled;
            EBUM8NMDSG.Enabled = enabled;
            Qr8MlBCgkU.Enabled = enabled;
            iFsMhosCCQ.Enabled = enabled;
            orPMHvlXF4.Enabled = enabled;
            NveMAioT8v.Enabled = enabled;
            zwEMecmnTF.Enabled = enabled;
            r30Mqrox8W.Enabled = enabled;
            YccMZ2P3ki.Enabled = enabled;
            ttFMC66wKl.Enabled = enabled;
            fSXMfR81Dn.Enabled = enabled;
            x5rMFAMxnS.Enabled = enabled;
            H2KMVYPXh5.Enabled = enabled;
            xlqYcKryCi.Enabled = enabled;
            fjPYichqke.Enabled = enabled;
            aIuMmWCfuH.Enabled = enabled;
            lV6MLpSKwx.Enabled = enabled;
            SAqMu1AZ3E.Enabled = enabled;
            STtM7v9NSv.Enabled = enabled;
            dJQMph6iJb.Enabled = enabled;
            QyvM1RWocW.Enabled = enabled;
            fbiYtjoNMr.Enabled = enabled;
            eM0Y3bBwMB.Enabled = enabled;
            lHcY58tFpQ.Enabled = enabled;
            HNFYMavuCP.Enabled = enabled;
            LZ1YYaWBa1.Enabled = enabled;
            qG6YX5YnGH.Enabled = enabled;
            P2QYQU5EPK.Enabled = enabled;
            V7SYPOIDbR.Enabled = enabled;
            pJlYWupJGb.Enabled = enabled;
            M3NYDVWbhG.Enabled = enabled;
            SwmYkESlcw.Enabled = enabled;
            GJoYKxwFH5.Enabled = enabled;
            XViYGOmjK7.Enabled = enabled;
            f9mYb8J2Oo.Enabled = enabled;
            I0fYCw1qWu.Enabled = enabled;
            YlUYaD2x8F.Enabled = enabled;
            YpAYVxMv4B.Enabled = enabled;
            IoHYI7qpHt.Enabled = enabled;
            QdTY9MD9Fs.Enabled = enabled;
            BOyYOrAnyv.Enabled = enabled;
            XifYxOJ4OF.Enabled = enabled;
            naKYHvldvb.Enabled = enabled;
            a5lYNbrIvH.Enabled = enabled;
            tYcY00GFWI.Enabled = enabled;
            Vy3YAoogmw.Enabled = enabled;
            ljaYeKIVX3.Enabled = enabled;
            aalYEAmUcM.Enabled = enabled;
        }
    }
}

#pragma warning restore 1591
