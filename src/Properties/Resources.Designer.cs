namespace EMIP_5863.Properties
{
    /// <summary>
    ///   A strongly-typed resource class, for looking up the form's images.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if ((resourceMan is null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("EMIP_5863.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap ConnectIconRedMinetia01
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("ConnectIconRedMinetia01", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap DisconnectIconBlurRedMinetia01
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DisconnectIconBlurRedMinetia01", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap DisconnectIconRedMinetia01
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("DisconnectIconRedMinetia01", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap gray
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("gray", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap green
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("green", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap red
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("red", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap Syrerio_logo
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("Syrerio_logo", resourceCulture)));
            }
        }

        internal static global::System.Drawing.Bitmap yellow
        {
            get
            {
                return ((global::System.Drawing.Bitmap)(ResourceManager.GetObject("yellow", resourceCulture)));
            }
        }
    }
}
