namespace SyncPlus.Properties {
    using System;

    /// <summary>
    /// Acesso tipado aos ícones e imagens de Properties/Resources.resx.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("SyncPlus.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static System.Drawing.Icon vermelho {
            get { return ((System.Drawing.Icon)(ResourceManager.GetObject("vermelho", resourceCulture))); }
        }

        internal static System.Drawing.Icon verde {
            get { return ((System.Drawing.Icon)(ResourceManager.GetObject("verde", resourceCulture))); }
        }

        internal static System.Drawing.Icon amarelo {
            get { return ((System.Drawing.Icon)(ResourceManager.GetObject("amarelo", resourceCulture))); }
        }

        internal static System.Drawing.Icon icone1 {
            get { return ((System.Drawing.Icon)(ResourceManager.GetObject("icone1", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap open {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("open", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap cogs {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("cogs", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap folder {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("folder", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap sync {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("sync", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap close {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("close", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap play_min {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("play_min", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap pause_min {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("pause_min", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap refresh_min {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("refresh_min", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap painel {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("painel", resourceCulture))); }
        }

        internal static System.Drawing.Bitmap banner2 {
            get { return ((System.Drawing.Bitmap)(ResourceManager.GetObject("banner2", resourceCulture))); }
        }
    }
}
