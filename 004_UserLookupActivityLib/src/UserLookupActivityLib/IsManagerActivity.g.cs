namespace UserLookupActivityLib {
    using System;
    using System.Activities;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Dynamic;
    using System.Reflection;
    using System.Runtime.InteropServices;
    using System.Windows;
    using System.Windows.Markup;
    using System.Windows.Media;
    using System.Windows.Media.Animation;
    using System.ComponentModel.Design;
    using System.Xaml;
    using System.Xml;
    using System.Windows.Media.Media3D;
    using XamlStaticHelperNamespace;
    
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public class IsManagerActivity : System.Activities.Activity, System.ComponentModel.ISupportInitialize {
        
        private bool _contentLoaded;
        private System.Activities.InArgument<string> _UserId;
        private System.Activities.OutArgument<bool> _IsManager;
        
        public IsManagerActivity() {
            this.InitializeComponent();
        }
        
        public System.Activities.InArgument<string> UserId {
            get {
                return this._UserId;
            }
            set {
                this._UserId = value;
            }
        }
        
        public System.Activities.OutArgument<bool> IsManager {
            get {
                return this._IsManager;
            }
            set {
                this._IsManager = value;
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
			string resourceLocator = this.FindResource();
			System.IO.Stream stream = typeof(IsManagerActivity).Assembly.GetManifestResourceStream(resourceLocator);
            System.Xml.XmlReader reader = null;
            System.Xaml.XamlReader xamlReader = null;
            System.Xaml.XamlObjectWriter xamlWriter = null;
            try
            {
                 System.Xaml.XamlSchemaContext sc = _XamlStaticHelper.SchemaContext;
                 reader = System.Xml.XmlReader.Create(stream);
                 System.Xaml.XamlXmlReaderSettings readerSettings = new System.Xaml.XamlXmlReaderSettings();
                 readerSettings.LocalAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                 readerSettings.AllowProtectedMembersOnRoot = true;
                 xamlReader = new System.Xaml.XamlXmlReader(reader, sc, readerSettings);
                 System.Xaml.XamlObjectWriterSettings writerSettings = new System.Xaml.XamlObjectWriterSettings();
                 writerSettings.RootObjectInstance = this;
                 writerSettings.AccessLevel = System.Xaml.Permissions.XamlAccessLevel.PrivateAccessTo(typeof(IsManagerActivity));
                 xamlWriter = new System.Xaml.XamlObjectWriter(sc, writerSettings);
                 System.Xaml.XamlServices.Transform(xamlReader, xamlWriter);
            }
            finally
            {
                if ( reader != null)
                {
                       ((IDisposable)(reader)).Dispose();
                }
                if ( xamlReader != null)
                {
                       ((IDisposable)(xamlReader)).Dispose();
                }
                if ( xamlWriter != null)
                {
                       ((IDisposable)(xamlWriter)).Dispose();
                }
                if ( stream != null)
                {
                       ((IDisposable)(stream)).Dispose();
                } }
        }
        
		private string FindResource() {
			System.String[] names = typeof(IsManagerActivity).Assembly.GetManifestResourceNames();
			int i = 0;
			while ((i < names.Length)) {
				System.String found = names[i];
                if (found.Contains(".IsManagerActivity.g.xaml")) 
                {
					return found;
				}
				if (found.Equals("IsManagerActivity.g.xaml")) 
                {
					return found;
				}
				i = (i + 1);
			}
			throw new System.InvalidOperationException("Resource not found.");
		}
        
        void System.ComponentModel.ISupportInitialize.BeginInit() {
        }
        
        void System.ComponentModel.ISupportInitialize.EndInit() {
            this.InitializeComponent();
        }
    }
}
