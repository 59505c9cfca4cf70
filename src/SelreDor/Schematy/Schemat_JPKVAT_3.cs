namespace Schemat_JPKVAT_3 {
    using System.Xml.Serialization;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2017/11/13/1113/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2017/11/13/1113/", IsNullable=false)]
    public partial class JPK {
        
        private TNaglowek naglowekField;
        
        private JPKPodmiot1 podmiot1Field;
        
        private JPKSprzedazWiersz[] sprzedazWierszField;
        
        private JPKSprzedazCtrl sprzedazCtrlField;
        
        private JPKZakupWiersz[] zakupWierszField;
        
        private JPKZakupCtrl zakupCtrlField;
        
        public TNaglowek Naglowek {
            get {
                return this.naglowekField;
            }
            set {
                this.naglowekField = value;
            }
        }
        
        public JPKPodmiot1 Podmiot1 {
            get {
                return this.podmiot1Field;
            }
            set {
                this.podmiot1Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("SprzedazWiersz")]
        public JPKSprzedazWiersz[] SprzedazWiersz {
            get {
                return this.sprzedazWierszField;
            }
            set {
                this.sprzedazWierszField = value;
            }
        }
        
        public JPKSprzedazCtrl SprzedazCtrl {
            get {
                return this.sprzedazCtrlField;
            }
            set {
                this.sprzedazCtrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ZakupWiersz")]
        public JPKZakupWiersz[] ZakupWiersz {
            get {
                return this.zakupWierszField;
            }
            set {
                this.zakupWierszField = value;
            }
        }
        
        public JPKZakupCtrl ZakupCtrl {
            get {
                return this.zakupCtrlField;
            }
            set {
                this.zakupCtrlField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2017/11/13/1113/")]
    public partial class TNaglowek {
        
        private TNaglowekKodFormularza kodFormularzaField;
        
        private sbyte wariantFormularzaField;
        
        private string celZlozeniaField;
        
        private System.DateTime dataWytworzeniaJPKField;
        
        private System.DateTime dataOdField;
        
        private System.DateTime dataDoField;
        
        private string nazwaSystemuField;
        
        public TNaglowek() {
            this.celZlozeniaField = "0";
        }
        
        public TNaglowekKodFormularza KodFormularza {
            get {
                return this.kodFormularzaField;
            }
            set {
                this.kodFormularzaField = value;
            }
        }
        
        public sbyte WariantFormularza {
            get {
                return this.wariantFormularzaField;
            }
            set {
                this.wariantFormularzaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string CelZlozenia {
            get {
                return this.celZlozeniaField;
            }
            set {
                this.celZlozeniaField = value;
            }
        }
        
        public System.DateTime DataWytworzeniaJPK {
            get {
                return this.dataWytworzeniaJPKField;
            }
            set {
                this.dataWytworzeniaJPKField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataOd {
            get {
                return this.dataOdField;
            }
            set {
                this.dataOdField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataDo {
            get {
                return this.dataDoField;
            }
            set {
                this.dataDoField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string NazwaSystemu {
            get {
                return this.nazwaSystemuField;
            }
            set {
                this.nazwaSystemuField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2017/11/13/1113/")]
    public partial class TNaglowekKodFormularza {
        
        private string kodSystemowyField;
        
        private string wersjaSchemyField;
        
        private TKodFormularza valueField;
        
        public TNaglowekKodFormularza() {
            this.kodSystemowyField = "JPK_VAT (3)";
            this.wersjaSchemyField = "1-1";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string kodSystemowy {
            get {
                return this.kodSystemowyField;
            }
            set {
                this.kodSystemowyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string wersjaSchemy {
            get {
                return this.wersjaSchemyField;
            }
            set {
                this.wersjaSchemyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public TKodFormularza Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://jpk.mf.gov.pl/wzor/2017/11/13/1113/")]
    public enum TKodFormularza {
        
        JPK_VAT,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2017/11/13/1113/")]
    public partial class JPKPodmiot1 {
        
        private string nIPField;
        
        private string pelnaNazwaField;
        
        private string emailField;
        
        public string NIP {
            get {
                return this.nIPField;
            }
            set {
                this.nIPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string PelnaNazwa {
            get {
                return this.pelnaNazwaField;
            }
            set {
                this.pelnaNazwaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string Email {
            get {
                return this.emailField;
            }
            set {
                this.emailField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2017/11/13/1113/")]
    public partial class JPKSprzedazWiersz {
        
        private string lpSprzedazyField;
        
        private string nrKontrahentaField;
        
        private string nazwaKontrahentaField;
        
        private string adresKontrahentaField;
        
        private string dowodSprzedazyField;
        
        private System.DateTime dataWystawieniaField;
        
        private System.DateTime dataSprzedazyField;
        
        private bool dataSprzedazyFieldSpecified;
        
        private decimal k_10Field;
        
        private bool k_10FieldSpecified;
        
        private decimal k_11Field;
        
        private bool k_11FieldSpecified;
        
        private decimal k_12Field;
        
        private bool k_12FieldSpecified;
        
        private decimal k_13Field;
        
        private bool k_13FieldSpecified;
        
        private decimal k_14Field;
        
        private bool k_14FieldSpecified;
        
        private decimal k_15Field;
        
        private bool k_15FieldSpecified;
        
        private decimal k_16Field;
        
        private bool k_16FieldSpecified;
        
        private decimal k_17Field;
        
        private bool k_17FieldSpecified;
        
        private decimal k_18Field;
        
        private bool k_18FieldSpecified;
        
        private decimal k_19Field;
        
        private bool k_19FieldSpecified;
        
        private decimal k_20Field;
        
        private bool k_20FieldSpecified;
        
        private decimal k_21Field;
        
        private bool k_21FieldSpecified;
        
        private decimal k_22Field;
        
        private bool k_22FieldSpecified;
        
        private decimal k_23Field;
        
        private bool k_23FieldSpecified;
        
        private decimal k_24Field;
        
        private bool k_24FieldSpecified;
        
        private decimal k_25Field;
        
        private bool k_25FieldSpecified;
        
        private decimal k_26Field;
        
        private bool k_26FieldSpecified;
        
        private decimal k_27Field;
        
        private bool k_27FieldSpecified;
        
        private decimal k_28Field;
        
        private bool k_28FieldSpecified;
        
        private decimal k_29Field;
        
        private bool k_29FieldSpecified;
        
        private decimal k_30Field;
        
        private bool k_30FieldSpecified;
        
        private decimal k_31Field;
        
        private bool k_31FieldSpecified;
        
        private decimal k_32Field;
        
        private bool k_32FieldSpecified;
        
        private decimal k_33Field;
        
        private bool k_33FieldSpecified;
        
        private decimal k_34Field;
        
        private bool k_34FieldSpecified;
        
        private decimal k_35Field;
        
        private bool k_35FieldSpecified;
        
        private decimal k_36Field;
        
        private bool k_36FieldSpecified;
        
        private decimal k_37Field;
        
        private bool k_37FieldSpecified;
        
        private decimal k_38Field;
        
        private bool k_38FieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string LpSprzedazy {
            get {
                return this.lpSprzedazyField;
            }
            set {
                this.lpSprzedazyField = value;
            }
        }
        
        public string NrKontrahenta {
            get {
                return this.nrKontrahentaField;
            }
            set {
                this.nrKontrahentaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string NazwaKontrahenta {
            get {
                return this.nazwaKontrahentaField;
            }
            set {
                this.nazwaKontrahentaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string AdresKontrahenta {
            get {
                return this.adresKontrahentaField;
            }
            set {
                this.adresKontrahentaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string DowodSprzedazy {
            get {
                return this.dowodSprzedazyField;
            }
            set {
                this.dowodSprzedazyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataWystawienia {
            get {
                return this.dataWystawieniaField;
            }
            set {
                this.dataWystawieniaField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataSprzedazy {
            get {
                return this.dataSprzedazyField;
            }
            set {
                this.dataSprzedazyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataSprzedazySpecified {
            get {
                return this.dataSprzedazyFieldSpecified;
            }
            set {
                this.dataSprzedazyFieldSpecified = value;
            }
        }
        
        public decimal K_10 {
            get {
                return this.k_10Field;
            }
            set {
                this.k_10Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_10Specified {
            get {
                return this.k_10FieldSpecified;
            }
            set {
                this.k_10FieldSpecified = value;
            }
        }
        
        public decimal K_11 {
            get {
                return this.k_11Field;
            }
            set {
                this.k_11Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_11Specified {
            get {
                return this.k_11FieldSpecified;
            }
            set {
                this.k_11FieldSpecified = value;
            }
        }
        
        public decimal K_12 {
            get {
                return this.k_12Field;
            }
            set {
                this.k_12Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_12Specified {
            get {
                return this.k_12FieldSpecified;
            }
            set {
                this.k_12FieldSpecified = value;
            }
        }
        
        public decimal K_13 {
            get {
                return this.k_13Field;
            }
            set {
                this.k_13Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_13Specified {
            get {
                return this.k_13FieldSpecified;
            }
            set {
                this.k_13FieldSpecified = value;
            }
        }
        
        public decimal K_14 {
            get {
                return this.k_14Field;
            }
            set {
                this.k_14Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_14Specified {
            get {
                return this.k_14FieldSpecified;
            }
            set {
                this.k_14FieldSpecified = value;
            }
        }
        
        public decimal K_15 {
            get {
                return this.k_15Field;
            }
            set {
                this.k_15Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_15Specified {
            get {
                return this.k_15FieldSpecified;
            }
            set {
                this.k_15FieldSpecified = value;
            }
        }
        
        public decimal K_16 {
            get {
                return this.k_16Field;
            }
            set {
                this.k_16Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_16Specified {
            get {
                return this.k_16FieldSpecified;
            }
            set {
                this.k_16FieldSpecified = value;
            }
        }
        
        public decimal K_17 {
            get {
                return this.k_17Field;
            }
            set {
                this.k_17Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_17Specified {
            get {
                return this.k_17FieldSpecified;
            }
            set {
                this.k_17FieldSpecified = value;
            }
        }
        
        public decimal K_18 {
            get {
                return this.k_18Field;
            }
            set {
                this.k_18Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_18Specified {
            get {
                return this.k_18FieldSpecified;
            }
            set {
                this.k_18FieldSpecified = value;
            }
        }
        
        public decimal K_19 {
            get {
                return this.k_19Field;
            }
            set {
                this.k_19Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_19Specified {
            get {
                return this.k_19FieldSpecified;
            }
            set {
                this.k_19FieldSpecified = value;
            }
        }
        
        public decimal K_20 {
            get {
                return this.k_20Field;
            }
            set {
                this.k_20Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_20Specified {
            get {
                return this.k_20FieldSpecified;
            }
            set {
                this.k_20FieldSpecified = value;
            }
        }
        
        public decimal K_21 {
            get {
                return this.k_21Field;
            }
            set {
                this.k_21Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_21Specified {
            get {
                return this.k_21FieldSpecified;
            }
            set {
                this.k_21FieldSpecified = value;
            }
        }
        
        public decimal K_22 {
            get {
                return this.k_22Field;
            }
            set {
                this.k_22Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_22Specified {
            get {
                return this.k_22FieldSpecified;
            }
            set {
                this.k_22FieldSpecified = value;
            }
        }
        
        public decimal K_23 {
            get {
                return this.k_23Field;
            }
            set {
                this.k_23Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_23Specified {
            get {
                return this.k_23FieldSpecified;
            }
            set {
                this.k_23FieldSpecified = value;
            }
        }
        
        public decimal K_24 {
            get {
                return this.k_24Field;
            }
            set {
                this.k_24Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_24Specified {
            get {
                return this.k_24FieldSpecified;
            }
            set {
                this.k_24FieldSpecified = value;
            }
        }
        
        public decimal K_25 {
            get {
                return this.k_25Field;
            }
            set {
                this.k_25Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_25Specified {
            get {
                return this.k_25FieldSpecified;
            }
            set {
                this.k_25FieldSpecified = value;
            }
        }
        
        public decimal K_26 {
            get {
                return this.k_26Field;
            }
            set {
                this.k_26Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_26Specified {
            get {
                return this.k_26FieldSpecified;
            }
            set {
                this.k_26FieldSpecified = value;
            }
        }
        
        public decimal K_27 {
            get {
                return this.k_27Field;
            }
            set {
                this.k_27Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_27Specified {
            get {
                return this.k_27FieldSpecified;
            }
            set {
                this.k_27FieldSpecified = value;
            }
        }
        
        public decimal K_28 {
            get {
                return this.k_28Field;
            }
            set {
                this.k_28Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_28Specified {
            get {
                return this.k_28FieldSpecified;
            }
            set {
                this.k_28FieldSpecified = value;
            }
        }
        
        public decimal K_29 {
            get {
                return this.k_29Field;
            }
            set {
                this.k_29Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_29Specified {
            get {
                return this.k_29FieldSpecified;
            }
            set {
                this.k_29FieldSpecified = value;
            }
        }
        
        public decimal K_30 {
            get {
                return this.k_30Field;
            }
            set {
                this.k_30Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_30Specified {
            get {
                return this.k_30FieldSpecified;
            }
            set {
                this.k_30FieldSpecified = value;
            }
        }
        
        public decimal K_31 {
            get {
                return this.k_31Field;
            }
            set {
                this.k_31Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_31Specified {
            get {
                return this.k_31FieldSpecified;
            }
            set {
                this.k_31FieldSpecified = value;
            }
        }
        
        public decimal K_32 {
            get {
                return this.k_32Field;
            }
            set {
                this.k_32Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_32Specified {
            get {
                return this.k_32FieldSpecified;
            }
            set {
                this.k_32FieldSpecified = value;
            }
        }
        
        public decimal K_33 {
            get {
                return this.k_33Field;
            }
            set {
                this.k_33Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_33Specified {
            get {
                return this.k_33FieldSpecified;
            }
            set {
                this.k_33FieldSpecified = value;
            }
        }
        
        public decimal K_34 {
            get {
                return this.k_34Field;
            }
            set {
                this.k_34Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_34Specified {
            get {
                return this.k_34FieldSpecified;
            }
            set {
                this.k_34FieldSpecified = value;
            }
        }
        
        public decimal K_35 {
            get {
                return this.k_35Field;
            }
            set {
                this.k_35Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_35Specified {
            get {
                return this.k_35FieldSpecified;
            }
            set {
                this.k_35FieldSpecified = value;
            }
        }
        
        public decimal K_36 {
            get {
                return this.k_36Field;
            }
            set {
                this.k_36Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_36Specified {
            get {
                return this.k_36FieldSpecified;
            }
            set {
                this.k_36FieldSpecified = value;
            }
        }
        
        public decimal K_37 {
            get {
                return this.k_37Field;
            }
            set {
                this.k_37Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_37Specified {
            get {
                return this.k_37FieldSpecified;
            }
            set {
                this.k_37FieldSpecified = value;
            }
        }
        
        public decimal K_38 {
            get {
                return this.k_38Field;
            }
            set {
                this.k_38Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_38Specified {
            get {
                return this.k_38FieldSpecified;
            }
            set {
                this.k_38FieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2017/11/13/1113/")]
    public partial class JPKSprzedazCtrl {
        
        private string liczbaWierszySprzedazyField;
        
        private decimal podatekNaleznyField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string LiczbaWierszySprzedazy {
            get {
                return this.liczbaWierszySprzedazyField;
            }
            set {
                this.liczbaWierszySprzedazyField = value;
            }
        }
        
        public decimal PodatekNalezny {
            get {
                return this.podatekNaleznyField;
            }
            set {
                this.podatekNaleznyField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2017/11/13/1113/")]
    public partial class JPKZakupWiersz {
        
        private string lpZakupuField;
        
        private string nrDostawcyField;
        
        private string nazwaDostawcyField;
        
        private string adresDostawcyField;
        
        private string dowodZakupuField;
        
        private System.DateTime dataZakupuField;
        
        private System.DateTime dataWplywuField;
        
        private bool dataWplywuFieldSpecified;
        
        private decimal k_43Field;
        
        private bool k_43FieldSpecified;
        
        private decimal k_44Field;
        
        private bool k_44FieldSpecified;
        
        private decimal k_45Field;
        
        private bool k_45FieldSpecified;
        
        private decimal k_46Field;
        
        private bool k_46FieldSpecified;
        
        private decimal k_47Field;
        
        private bool k_47FieldSpecified;
        
        private decimal k_48Field;
        
        private bool k_48FieldSpecified;
        
        private decimal k_49Field;
        
        private bool k_49FieldSpecified;
        
        private decimal k_50Field;
        
        private bool k_50FieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string LpZakupu {
            get {
                return this.lpZakupuField;
            }
            set {
                this.lpZakupuField = value;
            }
        }
        
        public string NrDostawcy {
            get {
                return this.nrDostawcyField;
            }
            set {
                this.nrDostawcyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string NazwaDostawcy {
            get {
                return this.nazwaDostawcyField;
            }
            set {
                this.nazwaDostawcyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string AdresDostawcy {
            get {
                return this.adresDostawcyField;
            }
            set {
                this.adresDostawcyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="token")]
        public string DowodZakupu {
            get {
                return this.dowodZakupuField;
            }
            set {
                this.dowodZakupuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataZakupu {
            get {
                return this.dataZakupuField;
            }
            set {
                this.dataZakupuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="date")]
        public System.DateTime DataWplywu {
            get {
                return this.dataWplywuField;
            }
            set {
                this.dataWplywuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DataWplywuSpecified {
            get {
                return this.dataWplywuFieldSpecified;
            }
            set {
                this.dataWplywuFieldSpecified = value;
            }
        }
        
        public decimal K_43 {
            get {
                return this.k_43Field;
            }
            set {
                this.k_43Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_43Specified {
            get {
                return this.k_43FieldSpecified;
            }
            set {
                this.k_43FieldSpecified = value;
            }
        }
        
        public decimal K_44 {
            get {
                return this.k_44Field;
            }
            set {
                this.k_44Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_44Specified {
            get {
                return this.k_44FieldSpecified;
            }
            set {
                this.k_44FieldSpecified = value;
            }
        }
        
        public decimal K_45 {
            get {
                return this.k_45Field;
            }
            set {
                this.k_45Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_45Specified {
            get {
                return this.k_45FieldSpecified;
            }
            set {
                this.k_45FieldSpecified = value;
            }
        }
        
        public decimal K_46 {
            get {
                return this.k_46Field;
            }
            set {
                this.k_46Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_46Specified {
            get {
                return this.k_46FieldSpecified;
            }
            set {
                this.k_46FieldSpecified = value;
            }
        }
        
        public decimal K_47 {
            get {
                return this.k_47Field;
            }
            set {
                this.k_47Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_47Specified {
            get {
                return this.k_47FieldSpecified;
            }
            set {
                this.k_47FieldSpecified = value;
            }
        }
        
        public decimal K_48 {
            get {
                return this.k_48Field;
            }
            set {
                this.k_48Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_48Specified {
            get {
                return this.k_48FieldSpecified;
            }
            set {
                this.k_48FieldSpecified = value;
            }
        }
        
        public decimal K_49 {
            get {
                return this.k_49Field;
            }
            set {
                this.k_49Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_49Specified {
            get {
                return this.k_49FieldSpecified;
            }
            set {
                this.k_49FieldSpecified = value;
            }
        }
        
        public decimal K_50 {
            get {
                return this.k_50Field;
            }
            set {
                this.k_50Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_50Specified {
            get {
                return this.k_50FieldSpecified;
            }
            set {
                this.k_50FieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://jpk.mf.gov.pl/wzor/2017/11/13/1113/")]
    public partial class JPKZakupCtrl {
        
        private string liczbaWierszyZakupowField;
        
        private decimal podatekNaliczonyField;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string LiczbaWierszyZakupow {
            get {
                return this.liczbaWierszyZakupowField;
            }
            set {
                this.liczbaWierszyZakupowField = value;
            }
        }
        
        public decimal PodatekNaliczony {
            get {
                return this.podatekNaliczonyField;
            }
            set {
                this.podatekNaliczonyField = value;
            }
        }
    }
}
