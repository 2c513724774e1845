namespace WinApp.Forms
{
    using System.ComponentModel;
    using System.Reflection;
    using System.Resources;
    using System.Threading;

    /// <summary>
    /// Classe de recurso fortemente tipado, para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Essa classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para adicionar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str ou recrie o projeto do VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("DMKSoftware.CodeGenerators.Tools.StronglyTypedResourceBuilderEx", "2.7.0.0"), global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public class Strings
    {

        private static global::System.Resources.ResourceManager _resourceManager;

        private static object _internalSyncObject;

        private static global::System.Globalization.CultureInfo _resourceCulture;

        public Strings()
        {
        }

        /// <summary>
        ///  Gets <c>InternalSyncObject</c>.
        /// </summary>
        public static object InternalSyncObject
        {
            get
            {
                if ((_internalSyncObject == null))
                {
                    object _tempSyncObject = new object();
                    Interlocked.CompareExchange(ref _internalSyncObject, _tempSyncObject, null);
                }
                return _internalSyncObject;
            }
        }

        /// <summary>
        ///  Gets <c>ResourceManager</c>.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(_resourceManager, null))
                {
                    Monitor.Enter(InternalSyncObject);
                    try
                    {
                        if (object.ReferenceEquals(_resourceManager, null))
                        {
                            global::System.Resources.ResourceManager _tempManager = new global::System.Resources.ResourceManager(ResourceStrings.GetString(948533557), typeof(Strings).Assembly);
                            Interlocked.Exchange(ref _resourceManager, _tempManager);
                        }
                    }
                    finally
                    {
                        Monitor.Exit(InternalSyncObject);
                    }
                }
                return _resourceManager;
            }
        }

        /// <summary>
        ///  Gets or sets <c>Culture</c>.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture
        {
            get
            { return _resourceCulture; }
            set
            {
                _resourceCulture = value;
            }
        }

        /// <summary>
        ///  Gets <c>ACCEPTOK</c>.
        /// </summary>
        public static string ACCEPTOK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948533538), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>AUTATTEMPTERROR</c>.
        /// </summary>
        public static string AUTATTEMPTERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948533715), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>AUTATTEMPTMSG</c>.
        /// </summary>
        public static string AUTATTEMPTMSG
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948533701), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>AUTCHANGEPWD</c>.
        /// </summary>
        public static string AUTCHANGEPWD
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948533737), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>AUTDEFPWDMSG</c>.
        /// </summary>
        public static string AUTDEFPWDMSG
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948533662), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>AUTINVNEWPWD</c>.
        /// </summary>
        public static string AUTINVNEWPWD
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948533635), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>AUTMAXSTRENGTH</c>.
        /// </summary>
        public static string AUTMAXSTRENGTH
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948533680), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>AUTMEDSTRENGTH</c>.
        /// </summary>
        public static string AUTMEDSTRENGTH
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948533339), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>AUTMINSTRENGTH</c>.
        /// </summary>
        public static string AUTMINSTRENGTH
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948533326), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>AUTMODERROR</c>.
        /// </summary>
        public static string AUTMODERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948533361), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>AUTMODMSG</c>.
        /// </summary>
        public static string AUTMODMSG
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948533351), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>AUTNOTPWDCONFIRM</c>.
        /// </summary>
        public static string AUTNOTPWDCONFIRM
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948533271), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>AUTOK</c>.
        /// </summary>
        public static string AUTOK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948533304), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>AUTPWDLENGTH</c>.
        /// </summary>
        public static string AUTPWDLENGTH
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948533300), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>CATCLOSED</c>.
        /// </summary>
        public static string CATCLOSED
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948533465), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>CATCREATE</c>.
        /// </summary>
        public static string CATCREATE
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948533449), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>CATCREATEERROR</c>.
        /// </summary>
        public static string CATCREATEERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948533497), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>CATCREATEMSG</c>.
        /// </summary>
        public static string CATCREATEMSG
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948533484), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>CATCREATEOK</c>.
        /// </summary>
        public static string CATCREATEOK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948533393), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>CATFINISHED</c>.
        /// </summary>
        public static string CATFINISHED
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948533383), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>CATNOINV</c>.
        /// </summary>
        public static string CATNOINV
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948533429), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>CONFIGERROR</c>.
        /// </summary>
        public static string CONFIGERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948533414), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>CONFIGOK</c>.
        /// </summary>
        public static string CONFIGOK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528980), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>CONFIGSAVED</c>.
        /// </summary>
        public static string CONFIGSAVED
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528965), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>CONFIRM</c>.
        /// </summary>
        public static string CONFIRM
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529003), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>CONFIRMACTIVATE</c>.
        /// </summary>
        public static string CONFIRMACTIVATE
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528997), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>CONFIRMDELDOC</c>.
        /// </summary>
        public static string CONFIRMDELDOC
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528911), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>CONFIRMDELETE</c>.
        /// </summary>
        public static string CONFIRMDELETE
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528947), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>CONFIRMEXPIRE</c>.
        /// </summary>
        public static string CONFIRMEXPIRE
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528935), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>CONFIRMITEMUPDATE</c>.
        /// </summary>
        public static string CONFIRMITEMUPDATE
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529099), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>CONFIRMRECUPDATE</c>.
        /// </summary>
        public static string CONFIRMRECUPDATE
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529139), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>CONFIRMREFUSE</c>.
        /// </summary>
        public static string CONFIRMREFUSE
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529124), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>COORDCHECK</c>.
        /// </summary>
        public static string COORDCHECK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529032), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>DATAERROR</c>.
        /// </summary>
        public static string DATAERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529087), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>DATAUNCHANGED</c>.
        /// </summary>
        public static string DATAUNCHANGED
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529071), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>DATEERROR</c>.
        /// </summary>
        public static string DATEERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528723), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>DATEMSG</c>.
        /// </summary>
        public static string DATEMSG
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528707), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>DBCONNERROR</c>.
        /// </summary>
        public static string DBCONNERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528765), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>DBCONNOK</c>.
        /// </summary>
        public static string DBCONNOK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528739), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>DBCONNWAIT</c>.
        /// </summary>
        public static string DBCONNWAIT
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528668), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>DELATTR</c>.
        /// </summary>
        public static string DELATTR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528643), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>DELDATA</c>.
        /// </summary>
        public static string DELDATA
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528701), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>DELDOC</c>.
        /// </summary>
        public static string DELDOC
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528687), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>DELETE</c>.
        /// </summary>
        public static string DELETE
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528858), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>DELETEERROR</c>.
        /// </summary>
        public static string DELETEERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528853), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>DELETEOK</c>.
        /// </summary>
        public static string DELETEOK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528891), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>DELETEWAIT</c>.
        /// </summary>
        public static string DELETEWAIT
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528884), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>DELLINE</c>.
        /// </summary>
        public static string DELLINE
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528795), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>DevEx_DataEmpty</c>.
        /// </summary>
        public static string DevEx_DataEmpty
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528789), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>DUPLIGNORED</c>.
        /// </summary>
        public static string DUPLIGNORED
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528831), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>DUPLNOTALLOWED</c>.
        /// </summary>
        public static string DUPLNOTALLOWED
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528813), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>EXIT</c>.
        /// </summary>
        public static string EXIT
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528464), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>EXITMSG</c>.
        /// </summary>
        public static string EXITMSG
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528461), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>EXPIREERROR</c>.
        /// </summary>
        public static string EXPIREERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528511), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>EXPIREOK</c>.
        /// </summary>
        public static string EXPIREOK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528493), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>EXPIRETRANSFEROK</c>.
        /// </summary>
        public static string EXPIRETRANSFEROK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528414), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>EXPIREWAIT</c>.
        /// </summary>
        public static string EXPIREWAIT
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528391), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>EXPORTAPPEND</c>.
        /// </summary>
        public static string EXPORTAPPEND
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528438), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>EXPORTAPPENDMSG</c>.
        /// </summary>
        public static string EXPORTAPPENDMSG
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528603), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>EXPORTERROR</c>.
        /// </summary>
        public static string EXPORTERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528589), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>EXPORTNODATA</c>.
        /// </summary>
        public static string EXPORTNODATA
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528627), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>EXPORTOK</c>.
        /// </summary>
        public static string EXPORTOK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528608), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>EXPORTWAIT</c>.
        /// </summary>
        public static string EXPORTWAIT
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528529), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>FILECREATED</c>.
        /// </summary>
        public static string FILECREATED
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528512), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>FILEDELETE</c>.
        /// </summary>
        public static string FILEDELETE
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528566), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>FILEDELETEMSG</c>.
        /// </summary>
        public static string FILEDELETEMSG
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528549), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>FILEINVALID</c>.
        /// </summary>
        public static string FILEINVALID
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528201), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>FILEMAXSIZEERR</c>.
        /// </summary>
        public static string FILEMAXSIZEERR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528255), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>FILENOTFOUND</c>.
        /// </summary>
        public static string FILENOTFOUND
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528226), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>FILESAVED</c>.
        /// </summary>
        public static string FILESAVED
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528151), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>FILESAVEERROR</c>.
        /// </summary>
        public static string FILESAVEERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528135), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>FILESAVEWAIT</c>.
        /// </summary>
        public static string FILESAVEWAIT
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528171), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>FILETYPEERROR</c>.
        /// </summary>
        public static string FILETYPEERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528344), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>FILEWAIT</c>.
        /// </summary>
        public static string FILEWAIT
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528332), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>FILTERCOPIED</c>.
        /// </summary>
        public static string FILTERCOPIED
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528381), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>GENUSMISSING</c>.
        /// </summary>
        public static string GENUSMISSING
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528354), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>GETERROR</c>.
        /// </summary>
        public static string GETERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528279), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>GETWAIT</c>.
        /// </summary>
        public static string GETWAIT
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528256), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>IMAGEERROR</c>.
        /// </summary>
        public static string IMAGEERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528306), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>IMAGEROTATED</c>.
        /// </summary>
        public static string IMAGEROTATED
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528289), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>IMAGEWAIT</c>.
        /// </summary>
        public static string IMAGEWAIT
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527958), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>IMPORTACCEPTALL</c>.
        /// </summary>
        public static string IMPORTACCEPTALL
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527942), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>IMPORTACCEPTALLMSG</c>.
        /// </summary>
        public static string IMPORTACCEPTALLMSG
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527976), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>IMPORTACCEPTED</c>.
        /// </summary>
        public static string IMPORTACCEPTED
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527895), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>IMPORTCONFIRM</c>.
        /// </summary>
        public static string IMPORTCONFIRM
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527930), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>IMPORTCONFIRMMSG</c>.
        /// </summary>
        public static string IMPORTCONFIRMMSG
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527918), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>IMPORTERR</c>.
        /// </summary>
        public static string IMPORTERR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528087), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>IMPORTERROR</c>.
        /// </summary>
        public static string IMPORTERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528071), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>IMPORTNONE</c>.
        /// </summary>
        public static string IMPORTNONE
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528117), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>IMPORTOK</c>.
        /// </summary>
        public static string IMPORTOK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528100), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>IMPORTPARTLY</c>.
        /// </summary>
        public static string IMPORTPARTLY
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528021), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>IMPORTPREPOK</c>.
        /// </summary>
        public static string IMPORTPREPOK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528058), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>IMPORTREFUSEALL</c>.
        /// </summary>
        public static string IMPORTREFUSEALL
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948528047), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>IMPORTREFUSEALLMSG</c>.
        /// </summary>
        public static string IMPORTREFUSEALLMSG
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527697), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>IMPORTREFUSED</c>.
        /// </summary>
        public static string IMPORTREFUSED
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527736), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>IMPORTWAIT</c>.
        /// </summary>
        public static string IMPORTWAIT
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527724), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>ITEMUPDATECORR</c>.
        /// </summary>
        public static string ITEMUPDATECORR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527635), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>ITEMUPDATEHIST</c>.
        /// </summary>
        public static string ITEMUPDATEHIST
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527622), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>LDAPLOGON</c>.
        /// </summary>
        public static string LDAPLOGON
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527657), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>LICCHANGED</c>.
        /// </summary>
        public static string LICCHANGED
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527833), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>LICEXP</c>.
        /// </summary>
        public static string LICEXP
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527816), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>LICINV</c>.
        /// </summary>
        public static string LICINV
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527867), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>LICINVMSG</c>.
        /// </summary>
        public static string LICINVMSG
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527862), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>LICLEFTDAYS</c>.
        /// </summary>
        public static string LICLEFTDAYS
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527846), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>LICLEFTLAST</c>.
        /// </summary>
        public static string LICLEFTLAST
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527764), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>LICOK</c>.
        /// </summary>
        public static string LICOK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527802), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>LICPERPERR</c>.
        /// </summary>
        public static string LICPERPERR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527798), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>LICPERPERRMSG</c>.
        /// </summary>
        public static string LICPERPERRMSG
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527781), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>LICPERPINFO</c>.
        /// </summary>
        public static string LICPERPINFO
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527433), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>LOADERROR</c>.
        /// </summary>
        public static string LOADERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527487), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>LOADWAIT</c>.
        /// </summary>
        public static string LOADWAIT
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527471), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>LOCALITYCHANGE</c>.
        /// </summary>
        public static string LOCALITYCHANGE
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527384), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>LOCALITYCHANGEMSG</c>.
        /// </summary>
        public static string LOCALITYCHANGEMSG
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527363), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>MAILPREPERROR</c>.
        /// </summary>
        public static string MAILPREPERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527403), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>MAILSENDERROR</c>.
        /// </summary>
        public static string MAILSENDERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527583), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>MAILSENDOK</c>.
        /// </summary>
        public static string MAILSENDOK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527555), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>MAPCLEARCACHE</c>.
        /// </summary>
        public static string MAPCLEARCACHE
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527602), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>MAPFAVORITE</c>.
        /// </summary>
        public static string MAPFAVORITE
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527590), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>MAPFAVORITEMSG</c>.
        /// </summary>
        public static string MAPFAVORITEMSG
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527508), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>MAPLABELPOSEXCEEDED</c>.
        /// </summary>
        public static string MAPLABELPOSEXCEEDED
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527551), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>MAPNODATA</c>.
        /// </summary>
        public static string MAPNODATA
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527525), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>MAPSAVEDATA</c>.
        /// </summary>
        public static string MAPSAVEDATA
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527189), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>MARKERDRAG</c>.
        /// </summary>
        public static string MARKERDRAG
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527227), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>MARKERDRAGEMPTY</c>.
        /// </summary>
        public static string MARKERDRAGEMPTY
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527210), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>MERGEERROR</c>.
        /// </summary>
        public static string MERGEERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527132), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>MERGENODATA</c>.
        /// </summary>
        public static string MERGENODATA
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527107), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>MERGEOK</c>.
        /// </summary>
        public static string MERGEOK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527153), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>MERGEWAIT</c>.
        /// </summary>
        public static string MERGEWAIT
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527139), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>NOMAXLIMIT</c>.
        /// </summary>
        public static string NOMAXLIMIT
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527315), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>NOTSAVED</c>.
        /// </summary>
        public static string NOTSAVED
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527298), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>NOTSAVEDMSG</c>.
        /// </summary>
        public static string NOTSAVEDMSG
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527347), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>ORDERCOMPLETE</c>.
        /// </summary>
        public static string ORDERCOMPLETE
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527329), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>ORDERCOMPLETEMSG</c>.
        /// </summary>
        public static string ORDERCOMPLETEMSG
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527253), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>ORDERCOMPLETEOK</c>.
        /// </summary>
        public static string ORDERCOMPLETEOK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527294), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>PERMITATTACHOK</c>.
        /// </summary>
        public static string PERMITATTACHOK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948527264), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>PRINTERROR</c>.
        /// </summary>
        public static string PRINTERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948531019), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>PRINTOK</c>.
        /// </summary>
        public static string PRINTOK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948531066), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>PRINTWAIT</c>.
        /// </summary>
        public static string PRINTWAIT
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948531060), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>PROCESSERROR</c>.
        /// </summary>
        public static string PROCESSERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948531044), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>RECUPDATE</c>.
        /// </summary>
        public static string RECUPDATE
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530953), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>REFRESHDATA</c>.
        /// </summary>
        public static string REFRESHDATA
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948531001), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>REFRESHDATAMSG</c>.
        /// </summary>
        public static string REFRESHDATAMSG
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530991), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>REFRESHERROR</c>.
        /// </summary>
        public static string REFRESHERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948531154), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>REFRESHOK</c>.
        /// </summary>
        public static string REFRESHOK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948531143), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>REFRESHWAIT</c>.
        /// </summary>
        public static string REFRESHWAIT
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948531191), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>REFUSE</c>.
        /// </summary>
        public static string REFUSE
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948531173), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>REMOVEOK</c>.
        /// </summary>
        public static string REMOVEOK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948531088), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>REPEATERROR</c>.
        /// </summary>
        public static string REPEATERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948531073), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>REPEATOK</c>.
        /// </summary>
        public static string REPEATOK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948531127), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>REPEATWAIT</c>.
        /// </summary>
        public static string REPEATWAIT
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948531104), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>ROWSUPDATED</c>.
        /// </summary>
        public static string ROWSUPDATED
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530775), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>RPTERROR</c>.
        /// </summary>
        public static string RPTERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530757), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>RPTFILEINUSE</c>.
        /// </summary>
        public static string RPTFILEINUSE
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530806), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>RPTFILEINUSEMSG</c>.
        /// </summary>
        public static string RPTFILEINUSEMSG
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530715), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>RPTLOAD</c>.
        /// </summary>
        public static string RPTLOAD
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530701), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>RPTNODATA</c>.
        /// </summary>
        public static string RPTNODATA
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530751), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>RPTNOMAPDEFINITION</c>.
        /// </summary>
        public static string RPTNOMAPDEFINITION
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530735), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>RPTNOTEMPLATE</c>.
        /// </summary>
        public static string RPTNOTEMPLATE
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530902), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>RPTOK</c>.
        /// </summary>
        public static string RPTOK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530938), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>RPTPARAMERROR</c>.
        /// </summary>
        public static string RPTPARAMERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530934), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>RPTPRINT</c>.
        /// </summary>
        public static string RPTPRINT
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530842), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>RPTPROCEED</c>.
        /// </summary>
        public static string RPTPROCEED
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530827), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>RPTPROCEEDMSG</c>.
        /// </summary>
        public static string RPTPROCEEDMSG
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530874), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>RPTWAIT</c>.
        /// </summary>
        public static string RPTWAIT
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530862), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>SCRIPTERROR</c>.
        /// </summary>
        public static string SCRIPTERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530520), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>SCRIPTOK</c>.
        /// </summary>
        public static string SCRIPTOK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530510), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>SCROLLNOTFOUND</c>.
        /// </summary>
        public static string SCROLLNOTFOUND
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530559), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>SEEKERROR</c>.
        /// </summary>
        public static string SEEKERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530530), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>SEEKMAXROWS</c>.
        /// </summary>
        public static string SEEKMAXROWS
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530450), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>SEEKMISSING</c>.
        /// </summary>
        public static string SEEKMISSING
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530432), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>SEEKNOTFOUND</c>.
        /// </summary>
        public static string SEEKNOTFOUND
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530486), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>SEEKREQ</c>.
        /// </summary>
        public static string SEEKREQ
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530651), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>SEEKWAIT</c>.
        /// </summary>
        public static string SEEKWAIT
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530645), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>SETDATA</c>.
        /// </summary>
        public static string SETDATA
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530630), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>SETERROR</c>.
        /// </summary>
        public static string SETERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530672), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>SETINLIST</c>.
        /// </summary>
        public static string SETINLIST
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530657), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>SLIPERROR</c>.
        /// </summary>
        public static string SLIPERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530577), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>SLIPWAIT</c>.
        /// </summary>
        public static string SLIPWAIT
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530561), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>STARTWAIT</c>.
        /// </summary>
        public static string STARTWAIT
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530610), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>STOCKITEMREQ</c>.
        /// </summary>
        public static string STOCKITEMREQ
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530594), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>STOREERROR</c>.
        /// </summary>
        public static string STOREERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530263), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>STOREOK</c>.
        /// </summary>
        public static string STOREOK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530246), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>STOREREQ</c>.
        /// </summary>
        public static string STOREREQ
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530288), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>STOREWAIT</c>.
        /// </summary>
        public static string STOREWAIT
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530273), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>SWITCHERROR</c>.
        /// </summary>
        public static string SWITCHERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530193), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>SYNCERROR</c>.
        /// </summary>
        public static string SYNCERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530183), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>SYNCNOTFOUND</c>.
        /// </summary>
        public static string SYNCNOTFOUND
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530231), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>SYNCNOTFOUNDMSG</c>.
        /// </summary>
        public static string SYNCNOTFOUNDMSG
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530212), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>SYNTRANSFERERROR</c>.
        /// </summary>
        public static string SYNTRANSFERERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530382), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>SYNTRANSFEROK</c>.
        /// </summary>
        public static string SYNTRANSFEROK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530423), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>SYNTRANSFERWAIT</c>.
        /// </summary>
        public static string SYNTRANSFERWAIT
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530331), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>SYSTASKLOCALITY</c>.
        /// </summary>
        public static string SYSTASKLOCALITY
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530317), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>SYSTEMERROR</c>.
        /// </summary>
        public static string SYSTEMERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530359), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>SYSUSAGEERROR</c>.
        /// </summary>
        public static string SYSUSAGEERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530341), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>TASKCANCEL</c>.
        /// </summary>
        public static string TASKCANCEL
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529993), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>TASKCONSDELETEERROR</c>.
        /// </summary>
        public static string TASKCONSDELETEERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530040), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>TASKCONSERROR</c>.
        /// </summary>
        public static string TASKCONSERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530022), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>TASKCONSOK</c>.
        /// </summary>
        public static string TASKCONSOK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529930), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>TASKCONSOPTERROR</c>.
        /// </summary>
        public static string TASKCONSOPTERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529977), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>TASKCONSSTOREERROR</c>.
        /// </summary>
        public static string TASKCONSSTOREERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529954), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>TASKERROR</c>.
        /// </summary>
        public static string TASKERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530121), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>TASKLISTREFRESHED</c>.
        /// </summary>
        public static string TASKLISTREFRESHED
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530169), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>TASKLOAD</c>.
        /// </summary>
        public static string TASKLOAD
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530145), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>TASKOK</c>.
        /// </summary>
        public static string TASKOK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530066), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>TASKREFRESH</c>.
        /// </summary>
        public static string TASKREFRESH
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530061), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>TASKWAIT</c>.
        /// </summary>
        public static string TASKWAIT
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530099), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>TASKWIZERROR</c>.
        /// </summary>
        public static string TASKWIZERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948530092), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>TASKWIZNOROWS</c>.
        /// </summary>
        public static string TASKWIZNOROWS
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529745), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>TASKWIZSAVEDATA</c>.
        /// </summary>
        public static string TASKWIZSAVEDATA
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529733), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>TASKWIZWAIT</c>.
        /// </summary>
        public static string TASKWIZWAIT
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529775), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>TAXONNAMEINUSE</c>.
        /// </summary>
        public static string TAXONNAMEINUSE
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529693), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>UPDATEERROR</c>.
        /// </summary>
        public static string UPDATEERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529664), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>UPDATEWAIT</c>.
        /// </summary>
        public static string UPDATEWAIT
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529718), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>UPDCANCEL</c>.
        /// </summary>
        public static string UPDCANCEL
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529701), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>USERLISTEXCEEDED</c>.
        /// </summary>
        public static string USERLISTEXCEEDED
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529877), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>USERLISTOK</c>.
        /// </summary>
        public static string USERLISTOK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529918), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>USINGDBMSG</c>.
        /// </summary>
        public static string USINGDBMSG
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529901), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>VALUEINVALID</c>.
        /// </summary>
        public static string VALUEINVALID
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529820), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>VALUEMISSING</c>.
        /// </summary>
        public static string VALUEMISSING
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529793), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>VALUENOTPREDEF</c>.
        /// </summary>
        public static string VALUENOTPREDEF
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529846), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>VERSIONERROR</c>.
        /// </summary>
        public static string VERSIONERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529497), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>VERSIONINVMSG</c>.
        /// </summary>
        public static string VERSIONINVMSG
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529486), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>VERSIONOLDMSG</c>.
        /// </summary>
        public static string VERSIONOLDMSG
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529522), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>WEBLINKERROR</c>.
        /// </summary>
        public static string WEBLINKERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529510), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>WEBLINKQRERROR</c>.
        /// </summary>
        public static string WEBLINKQRERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529419), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>WEBSTOREERROR</c>.
        /// </summary>
        public static string WEBSTOREERROR
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529470), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>WEBSTOREOK</c>.
        /// </summary>
        public static string WEBSTOREOK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529442), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>WEBSTORESEEK</c>.
        /// </summary>
        public static string WEBSTORESEEK
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529617), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>XSLTOLDFORMAT</c>.
        /// </summary>
        public static string XSLTOLDFORMAT
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529606), _resourceCulture);
            }
        }

        /// <summary>
        ///  Gets <c>XSLTOLDFORMATMSG</c>.
        /// </summary>
        public static string XSLTOLDFORMATMSG
        {
            get
            {
                return ResourceManager.GetString(ResourceStrings.GetString(948529642), _resourceCulture);
            }
        }

        /// <summary>
        ///  <c>AUTPWDLENGTHFormat</c>.
        /// </summary>
        public static string AUTPWDLENGTHFormat(object arg0, object arg1)
        {
            return string.Format(_resourceCulture, AUTPWDLENGTH, arg0, arg1);
        }

        /// <summary>
        ///  <c>EXITMSGFormat</c>.
        /// </summary>
        public static string EXITMSGFormat(object arg0)
        {
            return string.Format(_resourceCulture, EXITMSG, arg0);
        }

        /// <summary>
        ///  <c>EXPORTOKFormat</c>.
        /// </summary>
        public static string EXPORTOKFormat(object arg0)
        {
            return string.Format(_resourceCulture, EXPORTOK, arg0);
        }

        /// <summary>
        ///  <c>FILECREATEDFormat</c>.
        /// </summary>
        public static string FILECREATEDFormat(object arg0)
        {
            return string.Format(_resourceCulture, FILECREATED, arg0);
        }

        /// <summary>
        ///  <c>FILEMAXSIZEERRFormat</c>.
        /// </summary>
        public static string FILEMAXSIZEERRFormat(object arg0)
        {
            return string.Format(_resourceCulture, FILEMAXSIZEERR, arg0);
        }

        /// <summary>
        ///  <c>FILENOTFOUNDFormat</c>.
        /// </summary>
        public static string FILENOTFOUNDFormat(object arg0)
        {
            return string.Format(_resourceCulture, FILENOTFOUND, arg0);
        }

        /// <summary>
        ///  <c>GENUSMISSINGFormat</c>.
        /// </summary>
        public static string GENUSMISSINGFormat(object arg0)
        {
            return string.Format(_resourceCulture, GENUSMISSING, arg0);
        }

        /// <summary>
        ///  <c>IMPORTCONFIRMMSGFormat</c>.
        /// </summary>
        public static string IMPORTCONFIRMMSGFormat(object arg0, object arg1)
        {
            return string.Format(_resourceCulture, IMPORTCONFIRMMSG, arg0, arg1);
        }

        /// <summary>
        ///  <c>LICINVMSGFormat</c>.
        /// </summary>
        public static string LICINVMSGFormat(object arg0)
        {
            return string.Format(_resourceCulture, LICINVMSG, arg0);
        }

        /// <summary>
        ///  <c>LICLEFTDAYSFormat</c>.
        /// </summary>
        public static string LICLEFTDAYSFormat(object arg0)
        {
            return string.Format(_resourceCulture, LICLEFTDAYS, arg0);
        }

        /// <summary>
        ///  <c>LICPERPERRMSGFormat</c>.
        /// </summary>
        public static string LICPERPERRMSGFormat(object arg0)
        {
            return string.Format(_resourceCulture, LICPERPERRMSG, arg0);
        }

        /// <summary>
        ///  <c>LICPERPINFOFormat</c>.
        /// </summary>
        public static string LICPERPINFOFormat(object arg0)
        {
            return string.Format(_resourceCulture, LICPERPINFO, arg0);
        }

        /// <summary>
        ///  <c>LOCALITYCHANGEMSGFormat</c>.
        /// </summary>
        public static string LOCALITYCHANGEMSGFormat(object arg0)
        {
            return string.Format(_resourceCulture, LOCALITYCHANGEMSG, arg0);
        }

        /// <summary>
        ///  <c>MAPFAVORITEMSGFormat</c>.
        /// </summary>
        public static string MAPFAVORITEMSGFormat(object arg0, object arg1)
        {
            return string.Format(_resourceCulture, MAPFAVORITEMSG, arg0, arg1);
        }

        /// <summary>
        ///  <c>MERGEOKFormat</c>.
        /// </summary>
        public static string MERGEOKFormat(object arg0)
        {
            return string.Format(_resourceCulture, MERGEOK, arg0);
        }

        /// <summary>
        ///  <c>ORDERCOMPLETEOKFormat</c>.
        /// </summary>
        public static string ORDERCOMPLETEOKFormat(object arg0)
        {
            return string.Format(_resourceCulture, ORDERCOMPLETEOK, arg0);
        }

        /// <summary>
        ///  <c>PERMITATTACHOKFormat</c>.
        /// </summary>
        public static string PERMITATTACHOKFormat(object arg0)
        {
            return string.Format(_resourceCulture, PERMITATTACHOK, arg0);
        }

        /// <summary>
        ///  <c>ROWSUPDATEDFormat</c>.
        /// </summary>
        public static string ROWSUPDATEDFormat(object arg0)
        {
            return string.Format(_resourceCulture, ROWSUPDATED, arg0);
        }

        /// <summary>
        ///  <c>RPTFILEINUSEMSGFormat</c>.
        /// </summary>
        public static string RPTFILEINUSEMSGFormat(object arg0)
        {
            return string.Format(_resourceCulture, RPTFILEINUSEMSG, arg0);
        }

        /// <summary>
        ///  <c>RPTNOTEMPLATEFormat</c>.
        /// </summary>
        public static string RPTNOTEMPLATEFormat(object arg0)
        {
            return string.Format(_resourceCulture, RPTNOTEMPLATE, arg0);
        }

        /// <summary>
        ///  <c>RPTPROCEEDMSGFormat</c>.
        /// </summary>
        public static string RPTPROCEEDMSGFormat(object arg0)
        {
            return string.Format(_resourceCulture, RPTPROCEEDMSG, arg0);
        }

        /// <summary>
        ///  <c>SYSTASKLOCALITYFormat</c>.
        /// </summary>
        public static string SYSTASKLOCALITYFormat(object arg0)
        {
            return string.Format(_resourceCulture, SYSTASKLOCALITY, arg0);
        }

        /// <summary>
        ///  <c>TASKCONSDELETEERRORFormat</c>.
        /// </summary>
        public static string TASKCONSDELETEERRORFormat(object arg0)
        {
            return string.Format(_resourceCulture, TASKCONSDELETEERROR, arg0);
        }

        /// <summary>
        ///  <c>TASKCONSSTOREERRORFormat</c>.
        /// </summary>
        public static string TASKCONSSTOREERRORFormat(object arg0)
        {
            return string.Format(_resourceCulture, TASKCONSSTOREERROR, arg0);
        }

        /// <summary>
        ///  <c>USERLISTEXCEEDEDFormat</c>.
        /// </summary>
        public static string USERLISTEXCEEDEDFormat(object arg0)
        {
            return string.Format(_resourceCulture, USERLISTEXCEEDED, arg0);
        }

        /// <summary>
        ///  <c>USERLISTOKFormat</c>.
        /// </summary>
        public static string USERLISTOKFormat(object arg0)
        {
            return string.Format(_resourceCulture, USERLISTOK, arg0);
        }

        /// <summary>
        ///  <c>VERSIONOLDMSGFormat</c>.
        /// </summary>
        public static string VERSIONOLDMSGFormat(object arg0, object arg1)
        {
            return string.Format(_resourceCulture, VERSIONOLDMSG, arg0, arg1);
        }

        /// <summary>
        ///  <c>WEBSTOREOKFormat</c>.
        /// </summary>
        public static string WEBSTOREOKFormat(object arg0)
        {
            return string.Format(_resourceCulture, WEBSTOREOK, arg0);
        }

        /// <summary>
        ///  <c>XSLTOLDFORMATMSGFormat</c>.
        /// </summary>
        public static string XSLTOLDFORMATMSGFormat(object arg0, object arg1)
        {
            return string.Format(_resourceCulture, XSLTOLDFORMATMSG, arg0, arg1);
        }

        // Keys the screens read that the generated members above lack; each is keyed by its own name.
        public static string AND { get { return ResourceManager.GetString("AND", _resourceCulture); } }
        public static string APOSTROPHE { get { return ResourceManager.GetString("APOSTROPHE", _resourceCulture); } }
        public static string ARTICLESREFCOUNT { get { return ResourceManager.GetString("ARTICLESREFCOUNT", _resourceCulture); } }
        public static string ARTICLESREFCOUNTTABLEKEY { get { return ResourceManager.GetString("ARTICLESREFCOUNTTABLEKEY", _resourceCulture); } }
        public static string ARTICLESREFCOUNTTABLENAME { get { return ResourceManager.GetString("ARTICLESREFCOUNTTABLENAME", _resourceCulture); } }
        public static string CENTER_LOC { get { return ResourceManager.GetString("CENTER_LOC", _resourceCulture); } }
        public static string ChangePlcSchInfo { get { return ResourceManager.GetString("ChangePlcSchInfo", _resourceCulture); } }
        public static string COL_LOCATIONSUB { get { return ResourceManager.GetString("COL_LOCATIONSUB", _resourceCulture); } }
        public static string COLLECTIONOBJECTS { get { return ResourceManager.GetString("COLLECTIONOBJECTS", _resourceCulture); } }
        public static string CollObjectPublTable { get { return ResourceManager.GetString("CollObjectPublTable", _resourceCulture); } }
        public static string COREMASERVER { get { return ResourceManager.GetString("COREMASERVER", _resourceCulture); } }
        public static string DBCONFIG_SEPARATOR { get { return ResourceManager.GetString("DBCONFIG_SEPARATOR", _resourceCulture); } }
        public static string DBCONNCFG_DBTYPE { get { return ResourceManager.GetString("DBCONNCFG_DBTYPE", _resourceCulture); } }
        public static string DBCONNCFG_NAME { get { return ResourceManager.GetString("DBCONNCFG_NAME", _resourceCulture); } }
        public static string DBCONNCFG_SOURCE { get { return ResourceManager.GetString("DBCONNCFG_SOURCE", _resourceCulture); } }
        public static string DBTYPE_ORACLE { get { return ResourceManager.GetString("DBTYPE_ORACLE", _resourceCulture); } }
        public static string DELETED { get { return ResourceManager.GetString("DELETED", _resourceCulture); } }
        public static string DELETELOCALITY { get { return ResourceManager.GetString("DELETELOCALITY", _resourceCulture); } }
        public static string DELETEPROJECT { get { return ResourceManager.GetString("DELETEPROJECT", _resourceCulture); } }
        public static string DSN_DESC { get { return ResourceManager.GetString("DSN_DESC", _resourceCulture); } }
        public static string EMPTY { get { return ResourceManager.GetString("EMPTY", _resourceCulture); } }
        public static string ENDSIGN { get { return ResourceManager.GetString("ENDSIGN", _resourceCulture); } }
        public static string EQUAL { get { return ResourceManager.GetString("EQUAL", _resourceCulture); } }
        public static string EXPORTDATA { get { return ResourceManager.GetString("EXPORTDATA", _resourceCulture); } }
        public static string EXTERNALPROGRAM { get { return ResourceManager.GetString("EXTERNALPROGRAM", _resourceCulture); } }
        public static string FORCEDELETE { get { return ResourceManager.GetString("FORCEDELETE", _resourceCulture); } }
        public static string FOUNDANDCURRENT { get { return ResourceManager.GetString("FOUNDANDCURRENT", _resourceCulture); } }
        public static string GoogleEarthFilterType { get { return ResourceManager.GetString("GoogleEarthFilterType", _resourceCulture); } }
        public static string identity_CurrentCollectionID { get { return ResourceManager.GetString("identity_CurrentCollectionID", _resourceCulture); } }
        public static string identity_CurrentCollectionNr { get { return ResourceManager.GetString("identity_CurrentCollectionNr", _resourceCulture); } }
        public static string IMAGESIZE { get { return ResourceManager.GetString("IMAGESIZE", _resourceCulture); } }
        public static string IMPORTDATA { get { return ResourceManager.GetString("IMPORTDATA", _resourceCulture); } }
        public static string INACTIVE { get { return ResourceManager.GetString("INACTIVE", _resourceCulture); } }
        public static string ITEM { get { return ResourceManager.GetString("ITEM", _resourceCulture); } }
        public static string ITEMS { get { return ResourceManager.GetString("ITEMS", _resourceCulture); } }
        public static string label_CurrentCollectionID { get { return ResourceManager.GetString("label_CurrentCollectionID", _resourceCulture); } }
        public static string LAT_LON { get { return ResourceManager.GetString("LAT_LON", _resourceCulture); } }
        public static string linkitem { get { return ResourceManager.GetString("linkitem", _resourceCulture); } }
        public static string LOC { get { return ResourceManager.GetString("LOC", _resourceCulture); } }
        public static string LOCATION { get { return ResourceManager.GetString("LOCATION", _resourceCulture); } }
        public static string NEW { get { return ResourceManager.GetString("NEW", _resourceCulture); } }
        public static string NONAME { get { return ResourceManager.GetString("NONAME", _resourceCulture); } }
        public static string NULLTOKEN { get { return ResourceManager.GetString("NULLTOKEN", _resourceCulture); } }
        public static string OBJECT_NO_WITH_COLON { get { return ResourceManager.GetString("OBJECT_NO_WITH_COLON", _resourceCulture); } }
        public static string OBJECTMULTILINK { get { return ResourceManager.GetString("OBJECTMULTILINK", _resourceCulture); } }
        public static string OLD { get { return ResourceManager.GetString("OLD", _resourceCulture); } }
        public static string P_PLURAL { get { return ResourceManager.GetString("P_PLURAL", _resourceCulture); } }
        public static string P_SINGULAR { get { return ResourceManager.GetString("P_SINGULAR", _resourceCulture); } }
        public static string PARTDELETED { get { return ResourceManager.GetString("PARTDELETED", _resourceCulture); } }
        public static string PLACECODE_LONG { get { return ResourceManager.GetString("PLACECODE_LONG", _resourceCulture); } }
        public static string PLACECODE_SHORT { get { return ResourceManager.GetString("PLACECODE_SHORT", _resourceCulture); } }
        public static string PLCSCHINFO { get { return ResourceManager.GetString("PLCSCHINFO", _resourceCulture); } }
        public static string PROGRAM_CONS { get { return ResourceManager.GetString("PROGRAM_CONS", _resourceCulture); } }
        public static string ProtectedInfo { get { return ResourceManager.GetString("ProtectedInfo", _resourceCulture); } }
        public static string QUERYDATA { get { return ResourceManager.GetString("QUERYDATA", _resourceCulture); } }
        public static string REFERENCESREFCOUNT { get { return ResourceManager.GetString("REFERENCESREFCOUNT", _resourceCulture); } }
        public static string REFERENCESREFCOUNTTABLEKEY { get { return ResourceManager.GetString("REFERENCESREFCOUNTTABLEKEY", _resourceCulture); } }
        public static string REFERENCESREFCOUNTTABLENAME { get { return ResourceManager.GetString("REFERENCESREFCOUNTTABLENAME", _resourceCulture); } }
        public static string REPORTOUTPUT_FILTER { get { return ResourceManager.GetString("REPORTOUTPUT_FILTER", _resourceCulture); } }
        public static string SAVEON_LINE_BREAK { get { return ResourceManager.GetString("SAVEON_LINE_BREAK", _resourceCulture); } }
        public static string STAR { get { return ResourceManager.GetString("STAR", _resourceCulture); } }
        public static string STARTSIGN { get { return ResourceManager.GetString("STARTSIGN", _resourceCulture); } }
        public static string STORF { get { return ResourceManager.GetString("STORF", _resourceCulture); } }
        public static string TABCHQUE { get { return ResourceManager.GetString("TABCHQUE", _resourceCulture); } }
        public static string TASK_EXPDATASET_GEFILTER { get { return ResourceManager.GetString("TASK_EXPDATASET_GEFILTER", _resourceCulture); } }
        public static string TASK_EXPDATASET_OPFILTER { get { return ResourceManager.GetString("TASK_EXPDATASET_OPFILTER", _resourceCulture); } }
        public static string TASK_EXPRESSQL_GEFILTER { get { return ResourceManager.GetString("TASK_EXPRESSQL_GEFILTER", _resourceCulture); } }
        public static string TASKCOMMAND_ARGUMENTSINFO { get { return ResourceManager.GetString("TASKCOMMAND_ARGUMENTSINFO", _resourceCulture); } }
        public static string TASKCOMMAND_COLLIDINFO { get { return ResourceManager.GetString("TASKCOMMAND_COLLIDINFO", _resourceCulture); } }
        public static string TASKCOMMAND_DATABASE { get { return ResourceManager.GetString("TASKCOMMAND_DATABASE", _resourceCulture); } }
        public static string TASKCOMMAND_DATABASEINFO { get { return ResourceManager.GetString("TASKCOMMAND_DATABASEINFO", _resourceCulture); } }
        public static string TASKCOMMAND_DBCONINFO { get { return ResourceManager.GetString("TASKCOMMAND_DBCONINFO", _resourceCulture); } }
        public static string TASKCOMMAND_EXPORT { get { return ResourceManager.GetString("TASKCOMMAND_EXPORT", _resourceCulture); } }
        public static string TASKCOMMAND_EXPORTCMDFILENAMEINFO { get { return ResourceManager.GetString("TASKCOMMAND_EXPORTCMDFILENAMEINFO", _resourceCulture); } }
        public static string TASKCOMMAND_EXPORTFILENAMEINFO { get { return ResourceManager.GetString("TASKCOMMAND_EXPORTFILENAMEINFO", _resourceCulture); } }
        public static string TASKCOMMAND_FILTERCODEINFO { get { return ResourceManager.GetString("TASKCOMMAND_FILTERCODEINFO", _resourceCulture); } }
        public static string TASKCOMMAND_GETFILETITLE { get { return ResourceManager.GetString("TASKCOMMAND_GETFILETITLE", _resourceCulture); } }
        public static string TASKCOMMAND_IMPORT { get { return ResourceManager.GetString("TASKCOMMAND_IMPORT", _resourceCulture); } }
        public static string TASKCOMMAND_IMPORTAUTOCOMMITINFO { get { return ResourceManager.GetString("TASKCOMMAND_IMPORTAUTOCOMMITINFO", _resourceCulture); } }
        public static string TASKCOMMAND_IMPORTFILENAMEINFO { get { return ResourceManager.GetString("TASKCOMMAND_IMPORTFILENAMEINFO", _resourceCulture); } }
        public static string TASKCOMMAND_IMPORTFILTER { get { return ResourceManager.GetString("TASKCOMMAND_IMPORTFILTER", _resourceCulture); } }
        public static string TASKCOMMAND_LOGON { get { return ResourceManager.GetString("TASKCOMMAND_LOGON", _resourceCulture); } }
        public static string TASKCOMMAND_OUTFILENAMEINFO { get { return ResourceManager.GetString("TASKCOMMAND_OUTFILENAMEINFO", _resourceCulture); } }
        public static string TASKCOMMAND_PASSWORDINFO { get { return ResourceManager.GetString("TASKCOMMAND_PASSWORDINFO", _resourceCulture); } }
        public static string TASKCOMMAND_PROGRAMINFO { get { return ResourceManager.GetString("TASKCOMMAND_PROGRAMINFO", _resourceCulture); } }
        public static string TASKCOMMAND_QUERY { get { return ResourceManager.GetString("TASKCOMMAND_QUERY", _resourceCulture); } }
        public static string TASKCOMMAND_QUERYINFO { get { return ResourceManager.GetString("TASKCOMMAND_QUERYINFO", _resourceCulture); } }
        public static string TASKCOMMAND_QUERYOUTFILEINFO { get { return ResourceManager.GetString("TASKCOMMAND_QUERYOUTFILEINFO", _resourceCulture); } }
        public static string TASKCOMMAND_REPORTMAILINFO { get { return ResourceManager.GetString("TASKCOMMAND_REPORTMAILINFO", _resourceCulture); } }
        public static string TASKCOMMAND_SAVEFILETITLE { get { return ResourceManager.GetString("TASKCOMMAND_SAVEFILETITLE", _resourceCulture); } }
        public static string TASKCOMMAND_USERINITINFO { get { return ResourceManager.GetString("TASKCOMMAND_USERINITINFO", _resourceCulture); } }
        public static string TASKCOMMAND_WEBFOLDERINFO { get { return ResourceManager.GetString("TASKCOMMAND_WEBFOLDERINFO", _resourceCulture); } }
        public static string TASKCOMMAND_ZIPINFO { get { return ResourceManager.GetString("TASKCOMMAND_ZIPINFO", _resourceCulture); } }
        public static string TASKWIZMETHODFOLLOW { get { return ResourceManager.GetString("TASKWIZMETHODFOLLOW", _resourceCulture); } }
        public static string TASKWIZMETHODJOIN { get { return ResourceManager.GetString("TASKWIZMETHODJOIN", _resourceCulture); } }
        public static string TASKWIZMETHODPOPLIST { get { return ResourceManager.GetString("TASKWIZMETHODPOPLIST", _resourceCulture); } }
        public static string TASKWIZMETHODWIDEN { get { return ResourceManager.GetString("TASKWIZMETHODWIDEN", _resourceCulture); } }
        public static string TAXONADMIN { get { return ResourceManager.GetString("TAXONADMIN", _resourceCulture); } }
        public static string TAXONMULTILINK { get { return ResourceManager.GetString("TAXONMULTILINK", _resourceCulture); } }
        public static string TAXONNAMEFormat { get { return ResourceManager.GetString("TAXONNAMEFormat", _resourceCulture); } }
        public static string TITLE { get { return ResourceManager.GetString("TITLE", _resourceCulture); } }
        public static string with { get { return ResourceManager.GetString("with", _resourceCulture); } }
        public static string X_Y { get { return ResourceManager.GetString("X_Y", _resourceCulture); } }

        public class ResourceNames
        {

            public const string ACCEPTOK = "ACCEPTOK";

            public const string AUTATTEMPTERROR = "AUTATTEMPTERROR";

            public const string AUTATTEMPTMSG = "AUTATTEMPTMSG";

            public const string AUTCHANGEPWD = "AUTCHANGEPWD";

            public const string AUTDEFPWDMSG = "AUTDEFPWDMSG";

            public const string AUTINVNEWPWD = "AUTINVNEWPWD";

            public const string AUTMAXSTRENGTH = "AUTMAXSTRENGTH";

            public const string AUTMEDSTRENGTH = "AUTMEDSTRENGTH";

            public const string AUTMINSTRENGTH = "AUTMINSTRENGTH";

            public const string AUTMODERROR = "AUTMODERROR";

            public const string AUTMODMSG = "AUTMODMSG";

            public const string AUTNOTPWDCONFIRM = "AUTNOTPWDCONFIRM";

            public const string AUTOK = "AUTOK";

            public const string AUTPWDLENGTH = "AUTPWDLENGTH";

            public const string CATCLOSED = "CATCLOSED";

            public const string CATCREATE = "CATCREATE";

            public const string CATCREATEERROR = "CATCREATEERROR";

            public const string CATCREATEMSG = "CATCREATEMSG";

            public const string CATCREATEOK = "CATCREATEOK";

            public const string CATFINISHED = "CATFINISHED";

            public const string CATNOINV = "CATNOINV";

            public const string CONFIGERROR = "CONFIGERROR";

            public const string CONFIGOK = "CONFIGOK";

            public const string CONFIGSAVED = "CONFIGSAVED";

            public const string CONFIRM = "CONFIRM";

            public const string CONFIRMACTIVATE = "CONFIRMACTIVATE";

            public const string CONFIRMDELDOC = "CONFIRMDELDOC";

            public const string CONFIRMDELETE = "CONFIRMDELETE";

            public const string CONFIRMEXPIRE = "CONFIRMEXPIRE";

            public const string CONFIRMITEMUPDATE = "CONFIRMITEMUPDATE";

            public const string CONFIRMRECUPDATE = "CONFIRMRECUPDATE";

            public const string CONFIRMREFUSE = "CONFIRMREFUSE";

            public const string COORDCHECK = "COORDCHECK";

            public const string DATAERROR = "DATAERROR";

            public const string DATAUNCHANGED = "DATAUNCHANGED";

            public const string DATEERROR = "DATEERROR";

            public const string DATEMSG = "DATEMSG";

            public const string DBCONNERROR = "DBCONNERROR";

            public const string DBCONNOK = "DBCONNOK";

            public const string DBCONNWAIT = "DBCONNWAIT";

            public const string DELATTR = "DELATTR";

            public const string DELDATA = "DELDATA";

            public const string DELDOC = "DELDOC";

            public const string DELETE = "DELETE";

            public const string DELETEERROR = "DELETEERROR";

            public const string DELETEOK = "DELETEOK";

            public const string DELETEWAIT = "DELETEWAIT";

            public const string DELLINE = "DELLINE";

            public const string DevEx_DataEmpty = "DevEx_DataEmpty";

            public const string DUPLIGNORED = "DUPLIGNORED";

            public const string DUPLNOTALLOWED = "DUPLNOTALLOWED";

            public const string EXIT = "EXIT";

            public const string EXITMSG = "EXITMSG";

            public const string EXPIREERROR = "EXPIREERROR";

            public const string EXPIREOK = "EXPIREOK";

            public const string EXPIRETRANSFEROK = "EXPIRETRANSFEROK";

            public const string EXPIREWAIT = "EXPIREWAIT";

            public const string EXPORTAPPEND = "EXPORTAPPEND";

            public const string EXPORTAPPENDMSG = "EXPORTAPPENDMSG";

            public const string EXPORTERROR = "EXPORTERROR";

            public const string EXPORTNODATA = "EXPORTNODATA";

            public const string EXPORTOK = "EXPORTOK";

            public const string EXPORTWAIT = "EXPORTWAIT";

            public const string FILECREATED = "FILECREATED";

            public const string FILEDELETE = "FILEDELETE";

            public const string FILEDELETEMSG = "FILEDELETEMSG";

            public const string FILEINVALID = "FILEINVALID";

            public const string FILEMAXSIZEERR = "FILEMAXSIZEERR";

            public const string FILENOTFOUND = "FILENOTFOUND";

            public const string FILESAVED = "FILESAVED";

            public const string FILESAVEERROR = "FILESAVEERROR";

            public const string FILESAVEWAIT = "FILESAVEWAIT";

            public const string FILETYPEERROR = "FILETYPEERROR";

            public const string FILEWAIT = "FILEWAIT";

            public const string FILTERCOPIED = "FILTERCOPIED";

            public const string GENUSMISSING = "GENUSMISSING";

            public const string GETERROR = "GETERROR";

            public const string GETWAIT = "GETWAIT";

            public const string IMAGEERROR = "IMAGEERROR";

            public const string IMAGEROTATED = "IMAGEROTATED";

            public const string IMAGEWAIT = "IMAGEWAIT";

            public const string IMPORTACCEPTALL = "IMPORTACCEPTALL";

            public const string IMPORTACCEPTALLMSG = "IMPORTACCEPTALLMSG";

            public const string IMPORTACCEPTED = "IMPORTACCEPTED";

            public const string IMPORTCONFIRM = "IMPORTCONFIRM";

            public const string IMPORTCONFIRMMSG = "IMPORTCONFIRMMSG";

            public const string IMPORTERR = "IMPORTERR";

            public const string IMPORTERROR = "IMPORTERROR";

            public const string IMPORTNONE = "IMPORTNONE";

            public const string IMPORTOK = "IMPORTOK";

            public const string IMPORTPARTLY = "IMPORTPARTLY";

            public const string IMPORTPREPOK = "IMPORTPREPOK";

            public const string IMPORTREFUSEALL = "IMPORTREFUSEALL";

            public const string IMPORTREFUSEALLMSG = "IMPORTREFUSEALLMSG";

            public const string IMPORTREFUSED = "IMPORTREFUSED";

            public const string IMPORTWAIT = "IMPORTWAIT";

            public const string ITEMUPDATECORR = "ITEMUPDATECORR";

            public const string ITEMUPDATEHIST = "ITEMUPDATEHIST";

            public const string LDAPLOGON = "LDAPLOGON";

            public const string LICCHANGED = "LICCHANGED";

            public const string LICEXP = "LICEXP";

            public const string LICINV = "LICINV";

            public const string LICINVMSG = "LICINVMSG";

            public const string LICLEFTDAYS = "LICLEFTDAYS";

            public const string LICLEFTLAST = "LICLEFTLAST";

            public const string LICOK = "LICOK";

            public const string LICPERPERR = "LICPERPERR";

            public const string LICPERPERRMSG = "LICPERPERRMSG";

            public const string LICPERPINFO = "LICPERPINFO";

            public const string LOADERROR = "LOADERROR";

            public const string LOADWAIT = "LOADWAIT";

            public const string LOCALITYCHANGE = "LOCALITYCHANGE";

            public const string LOCALITYCHANGEMSG = "LOCALITYCHANGEMSG";

            public const string MAILPREPERROR = "MAILPREPERROR";

            public const string MAILSENDERROR = "MAILSENDERROR";

            public const string MAILSENDOK = "MAILSENDOK";

            public const string MAPCLEARCACHE = "MAPCLEARCACHE";

            public const string MAPFAVORITE = "MAPFAVORITE";

            public const string MAPFAVORITEMSG = "MAPFAVORITEMSG";

            public const string MAPLABELPOSEXCEEDED = "MAPLABELPOSEXCEEDED";

            public const string MAPNODATA = "MAPNODATA";

            public const string MAPSAVEDATA = "MAPSAVEDATA";

            public const string MARKERDRAG = "MARKERDRAG";

            public const string MARKERDRAGEMPTY = "MARKERDRAGEMPTY";

            public const string MERGEERROR = "MERGEERROR";

            public const string MERGENODATA = "MERGENODATA";

            public const string MERGEOK = "MERGEOK";

            public const string MERGEWAIT = "MERGEWAIT";

            public const string NOMAXLIMIT = "NOMAXLIMIT";

            public const string NOTSAVED = "NOTSAVED";

            public const string NOTSAVEDMSG = "NOTSAVEDMSG";

            public const string ORDERCOMPLETE = "ORDERCOMPLETE";

            public const string ORDERCOMPLETEMSG = "ORDERCOMPLETEMSG";

            public const string ORDERCOMPLETEOK = "ORDERCOMPLETEOK";

            public const string PERMITATTACHOK = "PERMITATTACHOK";

            public const string PRINTERROR = "PRINTERROR";

            public const string PRINTOK = "PRINTOK";

            public const string PRINTWAIT = "PRINTWAIT";

            public const string PROCESSERROR = "PROCESSERROR";

            public const string RECUPDATE = "RECUPDATE";

            public const string REFRESHDATA = "REFRESHDATA";

            public const string REFRESHDATAMSG = "REFRESHDATAMSG";

            public const string REFRESHERROR = "REFRESHERROR";

            public const string REFRESHOK = "REFRESHOK";

            public const string REFRESHWAIT = "REFRESHWAIT";

            public const string REFUSE = "REFUSE";

            public const string REMOVEOK = "REMOVEOK";

            public const string REPEATERROR = "REPEATERROR";

            public const string REPEATOK = "REPEATOK";

            public const string REPEATWAIT = "REPEATWAIT";

            public const string ROWSUPDATED = "ROWSUPDATED";

            public const string RPTERROR = "RPTERROR";

            public const string RPTFILEINUSE = "RPTFILEINUSE";

            public const string RPTFILEINUSEMSG = "RPTFILEINUSEMSG";

            public const string RPTLOAD = "RPTLOAD";

            public const string RPTNODATA = "RPTNODATA";

            public const string RPTNOMAPDEFINITION = "RPTNOMAPDEFINITION";

            public const string RPTNOTEMPLATE = "RPTNOTEMPLATE";

            public const string RPTOK = "RPTOK";

            public const string RPTPARAMERROR = "RPTPARAMERROR";

            public const string RPTPRINT = "RPTPRINT";

            public const string RPTPROCEED = "RPTPROCEED";

            public const string RPTPROCEEDMSG = "RPTPROCEEDMSG";

            public const string RPTWAIT = "RPTWAIT";

            public const string SCRIPTERROR = "SCRIPTERROR";

            public const string SCRIPTOK = "SCRIPTOK";

            public const string SCROLLNOTFOUND = "SCROLLNOTFOUND";

            public const string SEEKERROR = "SEEKERROR";

            public const string SEEKMAXROWS = "SEEKMAXROWS";

            public const string SEEKMISSING = "SEEKMISSING";

            public const string SEEKNOTFOUND = "SEEKNOTFOUND";

            public const string SEEKREQ = "SEEKREQ";

            public const string SEEKWAIT = "SEEKWAIT";

            public const string SETDATA = "SETDATA";

            public const string SETERROR = "SETERROR";

            public const string SETINLIST = "SETINLIST";

            public const string SLIPERROR = "SLIPERROR";

            public const string SLIPWAIT = "SLIPWAIT";

            public const string STARTWAIT = "STARTWAIT";

            public const string STOCKITEMREQ = "STOCKITEMREQ";

            public const string STOREERROR = "STOREERROR";

            public const string STOREOK = "STOREOK";

            public const string STOREREQ = "STOREREQ";

            public const string STOREWAIT = "STOREWAIT";

            public const string SWITCHERROR = "SWITCHERROR";

            public const string SYNCERROR = "SYNCERROR";

            public const string SYNCNOTFOUND = "SYNCNOTFOUND";

            public const string SYNCNOTFOUNDMSG = "SYNCNOTFOUNDMSG";

            public const string SYNTRANSFERERROR = "SYNTRANSFERERROR";

            public const string SYNTRANSFEROK = "SYNTRANSFEROK";

            public const string SYNTRANSFERWAIT = "SYNTRANSFERWAIT";

            public const string SYSTASKLOCALITY = "SYSTASKLOCALITY";

            public const string SYSTEMERROR = "SYSTEMERROR";

            public const string SYSUSAGEERROR = "SYSUSAGEERROR";

            public const string TASKCANCEL = "TASKCANCEL";

            public const string TASKCONSDELETEERROR = "TASKCONSDELETEERROR";

            public const string TASKCONSERROR = "TASKCONSERROR";

            public const string TASKCONSOK = "TASKCONSOK";

            public const string TASKCONSOPTERROR = "TASKCONSOPTERROR";

            public const string TASKCONSSTOREERROR = "TASKCONSSTOREERROR";

            public const string TASKERROR = "TASKERROR";

            public const string TASKLISTREFRESHED = "TASKLISTREFRESHED";

            public const string TASKLOAD = "TASKLOAD";

            public const string TASKOK = "TASKOK";

            public const string TASKREFRESH = "TASKREFRESH";

            public const string TASKWAIT = "TASKWAIT";

            public const string TASKWIZERROR = "TASKWIZERROR";

            public const string TASKWIZNOROWS = "TASKWIZNOROWS";

            public const string TASKWIZSAVEDATA = "TASKWIZSAVEDATA";

            public const string TASKWIZWAIT = "TASKWIZWAIT";

            public const string TAXONNAMEINUSE = "TAXONNAMEINUSE";

            public const string UPDATEERROR = "UPDATEERROR";

            public const string UPDATEWAIT = "UPDATEWAIT";

            public const string UPDCANCEL = "UPDCANCEL";

            public const string USERLISTEXCEEDED = "USERLISTEXCEEDED";

            public const string USERLISTOK = "USERLISTOK";

            public const string USINGDBMSG = "USINGDBMSG";

            public const string VALUEINVALID = "VALUEINVALID";

            public const string VALUEMISSING = "VALUEMISSING";

            public const string VALUENOTPREDEF = "VALUENOTPREDEF";

            public const string VERSIONERROR = "VERSIONERROR";

            public const string VERSIONINVMSG = "VERSIONINVMSG";

            public const string VERSIONOLDMSG = "VERSIONOLDMSG";

            public const string WEBLINKERROR = "WEBLINKERROR";

            public const string WEBLINKQRERROR = "WEBLINKQRERROR";

            public const string WEBSTOREERROR = "WEBSTOREERROR";

            public const string WEBSTOREOK = "WEBSTOREOK";

            public const string WEBSTORESEEK = "WEBSTORESEEK";

            public const string XSLTOLDFORMAT = "XSLTOLDFORMAT";

            public const string XSLTOLDFORMATMSG = "XSLTOLDFORMATMSG";

            public ResourceNames()
            {
            }
        }
    }
}
