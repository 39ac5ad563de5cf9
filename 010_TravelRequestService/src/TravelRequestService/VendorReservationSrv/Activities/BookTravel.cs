/*
 * Builds a workflow activity whose body comes from an embedded XAML resource rather than code. The
 * constructor and EndInit both call InitializeComponent, which finds the resource by name, reads
 * it with the shared schema context and writes its objects onto this instance, including the
 * reservation id argument.
 */
namespace TravelRequestService.VendorReservationSrv.Activities {
    using System;
    using System.Activities;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Diagnostics.CodeAnalysis;
    using System.Linq;
    using System.Xml.Serialization;
    using TravelRequestService.VendorReservationSrv;
    
    
    [System.Runtime.InteropServices.ComVisible(false)]
    public class BookTravel : System.Activities.Activity, System.ComponentModel.ISupportInitialize {
        
        /// <summary>
        /// Set before loading so a later call, such as from EndInit after the constructor, returns
        /// without applying the XAML twice.
        /// </summary>
        private bool _contentLoaded;
        
        private string _EndpointConfigurationName;
        
        private InArgument<string> _reservationId;
        
        public BookTravel() {
            this.InitializeComponent();
        }
        
        public string EndpointConfigurationName {
            get {
                return this._EndpointConfigurationName;
            }
            set {
                this._EndpointConfigurationName = value;
            }
        }
        
        public InArgument<string> reservationId {
            get {
                return this._reservationId;
            }
            set {
                this._reservationId = value;
            }
        }
        
        /// <summary>
        /// Setting RootObjectInstance makes the XAML fill in this object instead of creating a new
        /// one, and private access lets it set private members.
        /// </summary>
        [DebuggerNonUserCode()]
        public void InitializeComponent() {
            if (_contentLoaded) {
                return;
            }
            _contentLoaded = true;
            string resourceLocator = this.FindResource();
            System.IO.Stream stream = typeof(BookTravel).Assembly.GetManifestResourceStream(resourceLocator);
            System.Xml.XmlReader reader = null;
            System.Xaml.XamlReader xamlReader = null;
            System.Xaml.XamlObjectWriter writer = null;
            try {
                System.Xaml.XamlSchemaContext schemaContext = XamlStaticHelperNamespace._XamlStaticHelper.SchemaContext;
                reader = System.Xml.XmlReader.Create(stream);
                System.Xaml.XamlXmlReaderSettings readerSettings = new System.Xaml.XamlXmlReaderSettings();
                readerSettings.LocalAssembly = System.Reflection.Assembly.GetExecutingAssembly();
                readerSettings.AllowProtectedMembersOnRoot = true;
                xamlReader = new System.Xaml.XamlXmlReader(reader, schemaContext, readerSettings);
                System.Xaml.XamlObjectWriterSettings writerSettings = new System.Xaml.XamlObjectWriterSettings();
                writerSettings.RootObjectInstance = this;
                writerSettings.AccessLevel = System.Xaml.Permissions.XamlAccessLevel.PrivateAccessTo(typeof(BookTravel));
                writer = new System.Xaml.XamlObjectWriter(schemaContext, writerSettings);
                System.Xaml.XamlServices.Transform(xamlReader, writer);
            }
            finally {
                if ((reader != null)) {
                    ((System.IDisposable)(reader)).Dispose();
                }
                if ((xamlReader != null)) {
                    ((System.IDisposable)(xamlReader)).Dispose();
                }
                if ((writer != null)) {
                    ((System.IDisposable)(writer)).Dispose();
                }
                if ((stream != null)) {
                    ((System.IDisposable)(stream)).Dispose();
                }
            }
        }
        
        private string FindResource() {
            string[] resourceNames = typeof(BookTravel).Assembly.GetManifestResourceNames();
            string xamlLocation = ".TravelRequestService.VendorReservationSrv.ITravelBooking.BookTravel.g.xaml";
            for (int resourceIndex = 0; (resourceIndex < resourceNames.Length); resourceIndex = (resourceIndex + 1)) {
                string resourceName = resourceNames[resourceIndex];
                // Accepts a name that ends with the suffix after some prefix, or the bare name
                // without its leading dot.
                if ((resourceName.Contains(xamlLocation) || resourceName.Equals(xamlLocation.Substring(1)))) {
                    return resourceName;
                }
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
