namespace BridaTia.Properties {
    /// <summary>
    ///   Uma classe de recurso fortemente tipado para pesquisar cadeias de caracteres localizadas etc.
    /// </summary>
    // Esta classe foi gerada automaticamente pela classe StronglyTypedResourceBuilder
    // através de uma ferramenta como ResGen ou Visual Studio.
    // Para acrescentar ou remover um associado, edite o arquivo .ResX e execute ResGen novamente
    // com a opção /str ou recrie o projeto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   Retorna a instância de ResourceManager armazenada em cache usada por essa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("BridaTia.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Substitui a propriedade CurrentUICulture do thread atual para todas as
        ///   pesquisas de recursos que usam esta classe de recurso fortemente tipado.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Ícone).
        /// </summary>
        internal static System.Drawing.Icon sdesk_ico {
            get {
                object obj = ResourceManager.GetObject("sdesk_ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Ícone).
        /// </summary>
        internal static System.Drawing.Icon sicon {
            get {
                object obj = ResourceManager.GetObject("sicon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Ícone).
        /// </summary>
        internal static System.Drawing.Icon srhicon {
            get {
                object obj = ResourceManager.GetObject("srhicon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Ícone).
        /// </summary>
        internal static System.Drawing.Icon ssetting_ico {
            get {
                object obj = ResourceManager.GetObject("ssetting_ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Ícone).
        /// </summary>
        internal static System.Drawing.Icon ssicon {
            get {
                object obj = ResourceManager.GetObject("ssicon", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Ícone).
        /// </summary>
        internal static System.Drawing.Icon stoken_ico {
            get {
                object obj = ResourceManager.GetObject("stoken_ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Ícone).
        /// </summary>
        internal static System.Drawing.Icon suniv_icon_png {
            get {
                object obj = ResourceManager.GetObject("suniv_icon_png", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   Pesquisa um System.Drawing.Icon localizado semelhante a (Ícone).
        /// </summary>
        internal static System.Drawing.Icon swork_ico {
            get {
                object obj = ResourceManager.GetObject("swork_ico", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
    }
}
