namespace Schemat_JPKV7M_1 {
    using System.Xml.Serialization;
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2020/05/08/9393/")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://crd.gov.pl/wzor/2020/05/08/9393/", IsNullable=false)]
    public partial class JPK {
        
        private JPKNaglowek naglowekField;
        
        private JPKPodmiot1 podmiot1Field;
        
        private JPKDeklaracja deklaracjaField;
        
        private JPKEwidencja ewidencjaField;
        
        public JPKNaglowek Naglowek {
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
        
        public JPKDeklaracja Deklaracja {
            get {
                return this.deklaracjaField;
            }
            set {
                this.deklaracjaField = value;
            }
        }
        
        public JPKEwidencja Ewidencja {
            get {
                return this.ewidencjaField;
            }
            set {
                this.ewidencjaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2020/05/08/9393/")]
    public partial class JPKNaglowek : TNaglowek {
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/wzor/2020/05/08/9393/")]
    public partial class TNaglowek {
        
        private TNaglowekKodFormularza kodFormularzaField;
        
        private sbyte wariantFormularzaField;
        
        private System.DateTime dataWytworzeniaJPKField;
        
        private string nazwaSystemuField;
        
        private TNaglowekCelZlozenia celZlozeniaField;
        
        private TKodUS kodUrzeduField;
        
        private string rokField;
        
        private sbyte miesiacField;
        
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
        
        public System.DateTime DataWytworzeniaJPK {
            get {
                return this.dataWytworzeniaJPKField;
            }
            set {
                this.dataWytworzeniaJPKField = value;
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
        
        public TNaglowekCelZlozenia CelZlozenia {
            get {
                return this.celZlozeniaField;
            }
            set {
                this.celZlozeniaField = value;
            }
        }
        
        public TKodUS KodUrzedu {
            get {
                return this.kodUrzeduField;
            }
            set {
                this.kodUrzeduField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="gYear")]
        public string Rok {
            get {
                return this.rokField;
            }
            set {
                this.rokField = value;
            }
        }
        
        public sbyte Miesiac {
            get {
                return this.miesiacField;
            }
            set {
                this.miesiacField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2020/05/08/9393/")]
    public partial class TNaglowekKodFormularza {
        
        private string kodSystemowyField;
        
        private string wersjaSchemyField;
        
        private TKodFormularza valueField;
        
        public TNaglowekKodFormularza() {
            this.kodSystemowyField = "JPK_V7M (1)";
            this.wersjaSchemyField = "1-2E";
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/wzor/2020/05/08/9393/")]
    public enum TKodFormularza {
        
        JPK_VAT,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/wzor/2020/05/08/9393/")]
    public partial class TIdentyfikatorOsobyNiefizycznej {
        
        private string nIPField;
        
        private string pelnaNazwaField;
        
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/wzor/2020/05/08/9393/")]
    public partial class TPodmiotDowolnyBezAdresu {
        
        private object itemField;
        
        [System.Xml.Serialization.XmlElementAttribute("OsobaNiefizyczna", typeof(TPodmiotDowolnyBezAdresuOsobaNiefizyczna))]
        public object Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2020/05/08/9393/")]
    public partial class TPodmiotDowolnyBezAdresuOsobaNiefizyczna : TIdentyfikatorOsobyNiefizycznej {
        
        private string emailField;
        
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2020/05/08/9393/")]
    public partial class TNaglowekCelZlozenia {
        
        private string pozField;
        
        private sbyte valueField;
        
        public TNaglowekCelZlozenia() {
            this.pozField = "P_7";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string poz {
            get {
                return this.pozField;
            }
            set {
                this.pozField = value;
            }
        }
        
        [System.Xml.Serialization.XmlTextAttribute()]
        public sbyte Value {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/xml/schematy/dziedzinowe/mf/2020/03/11/eD/DefinicjeTypy/")]
    public enum TKodUS {
        [XmlEnum("0202")] Item0202,
        [XmlEnum("0203")] Item0203,
        [XmlEnum("0204")] Item0204,
        [XmlEnum("0205")] Item0205,
        [XmlEnum("0206")] Item0206,
        [XmlEnum("0207")] Item0207,
        [XmlEnum("0208")] Item0208,
        [XmlEnum("0209")] Item0209,
        [XmlEnum("0210")] Item0210,
        [XmlEnum("0211")] Item0211,
        [XmlEnum("0212")] Item0212,
        [XmlEnum("0213")] Item0213,
        [XmlEnum("0214")] Item0214,
        [XmlEnum("0215")] Item0215,
        [XmlEnum("0216")] Item0216,
        [XmlEnum("0217")] Item0217,
        [XmlEnum("0218")] Item0218,
        [XmlEnum("0219")] Item0219,
        [XmlEnum("0220")] Item0220,
        [XmlEnum("0221")] Item0221,
        [XmlEnum("0222")] Item0222,
        [XmlEnum("0223")] Item0223,
        [XmlEnum("0224")] Item0224,
        [XmlEnum("0225")] Item0225,
        [XmlEnum("0226")] Item0226,
        [XmlEnum("0227")] Item0227,
        [XmlEnum("0228")] Item0228,
        [XmlEnum("0229")] Item0229,
        [XmlEnum("0230")] Item0230,
        [XmlEnum("0231")] Item0231,
        [XmlEnum("0232")] Item0232,
        [XmlEnum("0233")] Item0233,
        [XmlEnum("0234")] Item0234,
        [XmlEnum("0271")] Item0271,
        [XmlEnum("0402")] Item0402,
        [XmlEnum("0403")] Item0403,
        [XmlEnum("0404")] Item0404,
        [XmlEnum("0405")] Item0405,
        [XmlEnum("0406")] Item0406,
        [XmlEnum("0407")] Item0407,
        [XmlEnum("0408")] Item0408,
        [XmlEnum("0409")] Item0409,
        [XmlEnum("0410")] Item0410,
        [XmlEnum("0411")] Item0411,
        [XmlEnum("0412")] Item0412,
        [XmlEnum("0413")] Item0413,
        [XmlEnum("0414")] Item0414,
        [XmlEnum("0415")] Item0415,
        [XmlEnum("0416")] Item0416,
        [XmlEnum("0417")] Item0417,
        [XmlEnum("0418")] Item0418,
        [XmlEnum("0419")] Item0419,
        [XmlEnum("0420")] Item0420,
        [XmlEnum("0421")] Item0421,
        [XmlEnum("0422")] Item0422,
        [XmlEnum("0423")] Item0423,
        [XmlEnum("0471")] Item0471,
        [XmlEnum("0602")] Item0602,
        [XmlEnum("0603")] Item0603,
        [XmlEnum("0604")] Item0604,
        [XmlEnum("0605")] Item0605,
        [XmlEnum("0606")] Item0606,
        [XmlEnum("0607")] Item0607,
        [XmlEnum("0608")] Item0608,
        [XmlEnum("0609")] Item0609,
        [XmlEnum("0610")] Item0610,
        [XmlEnum("0611")] Item0611,
        [XmlEnum("0612")] Item0612,
        [XmlEnum("0613")] Item0613,
        [XmlEnum("0614")] Item0614,
        [XmlEnum("0615")] Item0615,
        [XmlEnum("0616")] Item0616,
        [XmlEnum("0617")] Item0617,
        [XmlEnum("0618")] Item0618,
        [XmlEnum("0619")] Item0619,
        [XmlEnum("0620")] Item0620,
        [XmlEnum("0621")] Item0621,
        [XmlEnum("0622")] Item0622,
        [XmlEnum("0671")] Item0671,
        [XmlEnum("0802")] Item0802,
        [XmlEnum("0803")] Item0803,
        [XmlEnum("0804")] Item0804,
        [XmlEnum("0805")] Item0805,
        [XmlEnum("0806")] Item0806,
        [XmlEnum("0807")] Item0807,
        [XmlEnum("0808")] Item0808,
        [XmlEnum("0809")] Item0809,
        [XmlEnum("0810")] Item0810,
        [XmlEnum("0811")] Item0811,
        [XmlEnum("0812")] Item0812,
        [XmlEnum("0813")] Item0813,
        [XmlEnum("0814")] Item0814,
        [XmlEnum("0871")] Item0871,
        [XmlEnum("1002")] Item1002,
        [XmlEnum("1003")] Item1003,
        [XmlEnum("1004")] Item1004,
        [XmlEnum("1005")] Item1005,
        [XmlEnum("1006")] Item1006,
        [XmlEnum("1007")] Item1007,
        [XmlEnum("1008")] Item1008,
        [XmlEnum("1009")] Item1009,
        [XmlEnum("1010")] Item1010,
        [XmlEnum("1011")] Item1011,
        [XmlEnum("1012")] Item1012,
        [XmlEnum("1013")] Item1013,
        [XmlEnum("1014")] Item1014,
        [XmlEnum("1015")] Item1015,
        [XmlEnum("1016")] Item1016,
        [XmlEnum("1017")] Item1017,
        [XmlEnum("1018")] Item1018,
        [XmlEnum("1019")] Item1019,
        [XmlEnum("1020")] Item1020,
        [XmlEnum("1021")] Item1021,
        [XmlEnum("1022")] Item1022,
        [XmlEnum("1023")] Item1023,
        [XmlEnum("1024")] Item1024,
        [XmlEnum("1025")] Item1025,
        [XmlEnum("1026")] Item1026,
        [XmlEnum("1027")] Item1027,
        [XmlEnum("1028")] Item1028,
        [XmlEnum("1029")] Item1029,
        [XmlEnum("1071")] Item1071,
        [XmlEnum("1202")] Item1202,
        [XmlEnum("1203")] Item1203,
        [XmlEnum("1204")] Item1204,
        [XmlEnum("1205")] Item1205,
        [XmlEnum("1206")] Item1206,
        [XmlEnum("1207")] Item1207,
        [XmlEnum("1208")] Item1208,
        [XmlEnum("1209")] Item1209,
        [XmlEnum("1210")] Item1210,
        [XmlEnum("1211")] Item1211,
        [XmlEnum("1212")] Item1212,
        [XmlEnum("1213")] Item1213,
        [XmlEnum("1214")] Item1214,
        [XmlEnum("1215")] Item1215,
        [XmlEnum("1216")] Item1216,
        [XmlEnum("1217")] Item1217,
        [XmlEnum("1218")] Item1218,
        [XmlEnum("1219")] Item1219,
        [XmlEnum("1220")] Item1220,
        [XmlEnum("1221")] Item1221,
        [XmlEnum("1222")] Item1222,
        [XmlEnum("1223")] Item1223,
        [XmlEnum("1224")] Item1224,
        [XmlEnum("1225")] Item1225,
        [XmlEnum("1226")] Item1226,
        [XmlEnum("1227")] Item1227,
        [XmlEnum("1228")] Item1228,
        [XmlEnum("1271")] Item1271,
        [XmlEnum("1402")] Item1402,
        [XmlEnum("1403")] Item1403,
        [XmlEnum("1404")] Item1404,
        [XmlEnum("1405")] Item1405,
        [XmlEnum("1406")] Item1406,
        [XmlEnum("1407")] Item1407,
        [XmlEnum("1408")] Item1408,
        [XmlEnum("1409")] Item1409,
        [XmlEnum("1410")] Item1410,
        [XmlEnum("1411")] Item1411,
        [XmlEnum("1412")] Item1412,
        [XmlEnum("1413")] Item1413,
        [XmlEnum("1414")] Item1414,
        [XmlEnum("1415")] Item1415,
        [XmlEnum("1416")] Item1416,
        [XmlEnum("1417")] Item1417,
        [XmlEnum("1418")] Item1418,
        [XmlEnum("1419")] Item1419,
        [XmlEnum("1420")] Item1420,
        [XmlEnum("1421")] Item1421,
        [XmlEnum("1422")] Item1422,
        [XmlEnum("1423")] Item1423,
        [XmlEnum("1424")] Item1424,
        [XmlEnum("1425")] Item1425,
        [XmlEnum("1426")] Item1426,
        [XmlEnum("1427")] Item1427,
        [XmlEnum("1428")] Item1428,
        [XmlEnum("1429")] Item1429,
        [XmlEnum("1430")] Item1430,
        [XmlEnum("1431")] Item1431,
        [XmlEnum("1432")] Item1432,
        [XmlEnum("1433")] Item1433,
        [XmlEnum("1434")] Item1434,
        [XmlEnum("1435")] Item1435,
        [XmlEnum("1436")] Item1436,
        [XmlEnum("1437")] Item1437,
        [XmlEnum("1438")] Item1438,
        [XmlEnum("1439")] Item1439,
        [XmlEnum("1440")] Item1440,
        [XmlEnum("1441")] Item1441,
        [XmlEnum("1442")] Item1442,
        [XmlEnum("1443")] Item1443,
        [XmlEnum("1444")] Item1444,
        [XmlEnum("1445")] Item1445,
        [XmlEnum("1446")] Item1446,
        [XmlEnum("1447")] Item1447,
        [XmlEnum("1448")] Item1448,
        [XmlEnum("1449")] Item1449,
        [XmlEnum("1471")] Item1471,
        [XmlEnum("1472")] Item1472,
        [XmlEnum("1473")] Item1473,
        [XmlEnum("1602")] Item1602,
        [XmlEnum("1603")] Item1603,
        [XmlEnum("1604")] Item1604,
        [XmlEnum("1605")] Item1605,
        [XmlEnum("1606")] Item1606,
        [XmlEnum("1607")] Item1607,
        [XmlEnum("1608")] Item1608,
        [XmlEnum("1609")] Item1609,
        [XmlEnum("1610")] Item1610,
        [XmlEnum("1611")] Item1611,
        [XmlEnum("1612")] Item1612,
        [XmlEnum("1613")] Item1613,
        [XmlEnum("1671")] Item1671,
        [XmlEnum("1802")] Item1802,
        [XmlEnum("1803")] Item1803,
        [XmlEnum("1804")] Item1804,
        [XmlEnum("1805")] Item1805,
        [XmlEnum("1806")] Item1806,
        [XmlEnum("1807")] Item1807,
        [XmlEnum("1808")] Item1808,
        [XmlEnum("1809")] Item1809,
        [XmlEnum("1810")] Item1810,
        [XmlEnum("1811")] Item1811,
        [XmlEnum("1812")] Item1812,
        [XmlEnum("1813")] Item1813,
        [XmlEnum("1814")] Item1814,
        [XmlEnum("1815")] Item1815,
        [XmlEnum("1816")] Item1816,
        [XmlEnum("1817")] Item1817,
        [XmlEnum("1818")] Item1818,
        [XmlEnum("1819")] Item1819,
        [XmlEnum("1820")] Item1820,
        [XmlEnum("1821")] Item1821,
        [XmlEnum("1822")] Item1822,
        [XmlEnum("1823")] Item1823,
        [XmlEnum("1871")] Item1871,
        [XmlEnum("2002")] Item2002,
        [XmlEnum("2003")] Item2003,
        [XmlEnum("2004")] Item2004,
        [XmlEnum("2005")] Item2005,
        [XmlEnum("2006")] Item2006,
        [XmlEnum("2007")] Item2007,
        [XmlEnum("2008")] Item2008,
        [XmlEnum("2009")] Item2009,
        [XmlEnum("2010")] Item2010,
        [XmlEnum("2011")] Item2011,
        [XmlEnum("2012")] Item2012,
        [XmlEnum("2013")] Item2013,
        [XmlEnum("2014")] Item2014,
        [XmlEnum("2015")] Item2015,
        [XmlEnum("2071")] Item2071,
        [XmlEnum("2202")] Item2202,
        [XmlEnum("2203")] Item2203,
        [XmlEnum("2204")] Item2204,
        [XmlEnum("2205")] Item2205,
        [XmlEnum("2206")] Item2206,
        [XmlEnum("2207")] Item2207,
        [XmlEnum("2208")] Item2208,
        [XmlEnum("2209")] Item2209,
        [XmlEnum("2210")] Item2210,
        [XmlEnum("2211")] Item2211,
        [XmlEnum("2212")] Item2212,
        [XmlEnum("2213")] Item2213,
        [XmlEnum("2214")] Item2214,
        [XmlEnum("2215")] Item2215,
        [XmlEnum("2216")] Item2216,
        [XmlEnum("2217")] Item2217,
        [XmlEnum("2218")] Item2218,
        [XmlEnum("2219")] Item2219,
        [XmlEnum("2220")] Item2220,
        [XmlEnum("2221")] Item2221,
        [XmlEnum("2271")] Item2271,
        [XmlEnum("2402")] Item2402,
        [XmlEnum("2403")] Item2403,
        [XmlEnum("2404")] Item2404,
        [XmlEnum("2405")] Item2405,
        [XmlEnum("2406")] Item2406,
        [XmlEnum("2407")] Item2407,
        [XmlEnum("2408")] Item2408,
        [XmlEnum("2409")] Item2409,
        [XmlEnum("2410")] Item2410,
        [XmlEnum("2411")] Item2411,
        [XmlEnum("2412")] Item2412,
        [XmlEnum("2413")] Item2413,
        [XmlEnum("2414")] Item2414,
        [XmlEnum("2415")] Item2415,
        [XmlEnum("2416")] Item2416,
        [XmlEnum("2417")] Item2417,
        [XmlEnum("2418")] Item2418,
        [XmlEnum("2419")] Item2419,
        [XmlEnum("2420")] Item2420,
        [XmlEnum("2421")] Item2421,
        [XmlEnum("2422")] Item2422,
        [XmlEnum("2423")] Item2423,
        [XmlEnum("2424")] Item2424,
        [XmlEnum("2425")] Item2425,
        [XmlEnum("2426")] Item2426,
        [XmlEnum("2427")] Item2427,
        [XmlEnum("2428")] Item2428,
        [XmlEnum("2429")] Item2429,
        [XmlEnum("2430")] Item2430,
        [XmlEnum("2431")] Item2431,
        [XmlEnum("2432")] Item2432,
        [XmlEnum("2433")] Item2433,
        [XmlEnum("2434")] Item2434,
        [XmlEnum("2435")] Item2435,
        [XmlEnum("2436")] Item2436,
        [XmlEnum("2471")] Item2471,
        [XmlEnum("2472")] Item2472,
        [XmlEnum("2602")] Item2602,
        [XmlEnum("2603")] Item2603,
        [XmlEnum("2604")] Item2604,
        [XmlEnum("2605")] Item2605,
        [XmlEnum("2606")] Item2606,
        [XmlEnum("2607")] Item2607,
        [XmlEnum("2608")] Item2608,
        [XmlEnum("2609")] Item2609,
        [XmlEnum("2610")] Item2610,
        [XmlEnum("2611")] Item2611,
        [XmlEnum("2612")] Item2612,
        [XmlEnum("2613")] Item2613,
        [XmlEnum("2614")] Item2614,
        [XmlEnum("2615")] Item2615,
        [XmlEnum("2671")] Item2671,
        [XmlEnum("2802")] Item2802,
        [XmlEnum("2803")] Item2803,
        [XmlEnum("2804")] Item2804,
        [XmlEnum("2805")] Item2805,
        [XmlEnum("2806")] Item2806,
        [XmlEnum("2807")] Item2807,
        [XmlEnum("2808")] Item2808,
        [XmlEnum("2809")] Item2809,
        [XmlEnum("2810")] Item2810,
        [XmlEnum("2811")] Item2811,
        [XmlEnum("2812")] Item2812,
        [XmlEnum("2813")] Item2813,
        [XmlEnum("2814")] Item2814,
        [XmlEnum("2815")] Item2815,
        [XmlEnum("2816")] Item2816,
        [XmlEnum("2871")] Item2871,
        [XmlEnum("3002")] Item3002,
        [XmlEnum("3003")] Item3003,
        [XmlEnum("3004")] Item3004,
        [XmlEnum("3005")] Item3005,
        [XmlEnum("3006")] Item3006,
        [XmlEnum("3007")] Item3007,
        [XmlEnum("3008")] Item3008,
        [XmlEnum("3009")] Item3009,
        [XmlEnum("3010")] Item3010,
        [XmlEnum("3011")] Item3011,
        [XmlEnum("3012")] Item3012,
        [XmlEnum("3013")] Item3013,
        [XmlEnum("3014")] Item3014,
        [XmlEnum("3015")] Item3015,
        [XmlEnum("3016")] Item3016,
        [XmlEnum("3017")] Item3017,
        [XmlEnum("3018")] Item3018,
        [XmlEnum("3019")] Item3019,
        [XmlEnum("3020")] Item3020,
        [XmlEnum("3021")] Item3021,
        [XmlEnum("3022")] Item3022,
        [XmlEnum("3023")] Item3023,
        [XmlEnum("3025")] Item3025,
        [XmlEnum("3026")] Item3026,
        [XmlEnum("3027")] Item3027,
        [XmlEnum("3028")] Item3028,
        [XmlEnum("3029")] Item3029,
        [XmlEnum("3030")] Item3030,
        [XmlEnum("3031")] Item3031,
        [XmlEnum("3032")] Item3032,
        [XmlEnum("3033")] Item3033,
        [XmlEnum("3034")] Item3034,
        [XmlEnum("3035")] Item3035,
        [XmlEnum("3036")] Item3036,
        [XmlEnum("3037")] Item3037,
        [XmlEnum("3038")] Item3038,
        [XmlEnum("3039")] Item3039,
        [XmlEnum("3071")] Item3071,
        [XmlEnum("3072")] Item3072,
        [XmlEnum("3202")] Item3202,
        [XmlEnum("3203")] Item3203,
        [XmlEnum("3204")] Item3204,
        [XmlEnum("3205")] Item3205,
        [XmlEnum("3206")] Item3206,
        [XmlEnum("3207")] Item3207,
        [XmlEnum("3208")] Item3208,
        [XmlEnum("3209")] Item3209,
        [XmlEnum("3210")] Item3210,
        [XmlEnum("3211")] Item3211,
        [XmlEnum("3212")] Item3212,
        [XmlEnum("3213")] Item3213,
        [XmlEnum("3214")] Item3214,
        [XmlEnum("3215")] Item3215,
        [XmlEnum("3216")] Item3216,
        [XmlEnum("3217")] Item3217,
        [XmlEnum("3218")] Item3218,
        [XmlEnum("3219")] Item3219,
        [XmlEnum("3220")] Item3220,
        [XmlEnum("3271")] Item3271,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2020/05/08/9393/")]
    public partial class JPKPodmiot1 : TPodmiotDowolnyBezAdresu {
        
        private string rolaField;
        
        public JPKPodmiot1() {
            this.rolaField = "Podatnik";
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string rola {
            get {
                return this.rolaField;
            }
            set {
                this.rolaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2020/05/08/9393/")]
    public partial class JPKDeklaracja {
        
        private JPKDeklaracjaNaglowek naglowekField;
        
        private JPKDeklaracjaPozycjeSzczegolowe pozycjeSzczegoloweField;
        
        private decimal pouczeniaField;
        
        public JPKDeklaracjaNaglowek Naglowek {
            get {
                return this.naglowekField;
            }
            set {
                this.naglowekField = value;
            }
        }
        
        public JPKDeklaracjaPozycjeSzczegolowe PozycjeSzczegolowe {
            get {
                return this.pozycjeSzczegoloweField;
            }
            set {
                this.pozycjeSzczegoloweField = value;
            }
        }
        
        public decimal Pouczenia {
            get {
                return this.pouczeniaField;
            }
            set {
                this.pouczeniaField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2020/05/08/9393/")]
    public partial class JPKDeklaracjaNaglowek {
        
        private JPKDeklaracjaNaglowekKodFormularzaDekl kodFormularzaDeklField;
        
        private sbyte wariantFormularzaDeklField;
        
        public JPKDeklaracjaNaglowekKodFormularzaDekl KodFormularzaDekl {
            get {
                return this.kodFormularzaDeklField;
            }
            set {
                this.kodFormularzaDeklField = value;
            }
        }
        
        public sbyte WariantFormularzaDekl {
            get {
                return this.wariantFormularzaDeklField;
            }
            set {
                this.wariantFormularzaDeklField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2020/05/08/9393/")]
    public partial class JPKDeklaracjaNaglowekKodFormularzaDekl {
        
        private string kodSystemowyField;
        
        private string kodPodatkuField;
        
        private string rodzajZobowiazaniaField;
        
        private string wersjaSchemyField;
        
        private TKodFormularzaVAT7 valueField;
        
        public JPKDeklaracjaNaglowekKodFormularzaDekl() {
            this.kodSystemowyField = "VAT-7 (21)";
            this.kodPodatkuField = "VAT";
            this.rodzajZobowiazaniaField = "Z";
            this.wersjaSchemyField = "1-2E";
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
        public string kodPodatku {
            get {
                return this.kodPodatkuField;
            }
            set {
                this.kodPodatkuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(DataType="token")]
        public string rodzajZobowiazania {
            get {
                return this.rodzajZobowiazaniaField;
            }
            set {
                this.rodzajZobowiazaniaField = value;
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
        public TKodFormularzaVAT7 Value {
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
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/wzor/2020/05/08/9393/")]
    public enum TKodFormularzaVAT7 {
        
        [System.Xml.Serialization.XmlEnumAttribute("VAT-7")]
        VAT7,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2020/05/08/9393/")]
    public partial class JPKDeklaracjaPozycjeSzczegolowe {
        
        private string p_10Field;
        
        private string p_11Field;
        
        private string p_12Field;
        
        private string p_13Field;
        
        private string p_14Field;
        
        private string p_15Field;
        
        private string p_16Field;
        
        private string p_17Field;
        
        private string p_18Field;
        
        private string p_19Field;
        
        private string p_20Field;
        
        private string p_21Field;
        
        private string p_22Field;
        
        private string p_23Field;
        
        private string p_24Field;
        
        private string p_25Field;
        
        private string p_26Field;
        
        private string p_27Field;
        
        private string p_28Field;
        
        private string p_29Field;
        
        private string p_30Field;
        
        private string p_31Field;
        
        private string p_32Field;
        
        private string p_33Field;
        
        private string p_34Field;
        
        private string p_35Field;
        
        private string p_36Field;
        
        private string p_37Field;
        
        private string p_38Field;
        
        private string p_39Field;
        
        private string p_40Field;
        
        private string p_41Field;
        
        private string p_42Field;
        
        private string p_43Field;
        
        private string p_44Field;
        
        private string p_45Field;
        
        private string p_46Field;
        
        private string p_47Field;
        
        private string p_48Field;
        
        private string p_49Field;
        
        private string p_50Field;
        
        private string p_51Field;
        
        private string p_52Field;
        
        private string p_53Field;
        
        private string p_54Field;
        
        private sbyte itemField;
        
        private bool itemFieldSpecified;
        
        private ItemChoiceType itemElementNameField;
        
        private string p_62Field;
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_10 {
            get {
                return this.p_10Field;
            }
            set {
                this.p_10Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_11 {
            get {
                return this.p_11Field;
            }
            set {
                this.p_11Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_12 {
            get {
                return this.p_12Field;
            }
            set {
                this.p_12Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_13 {
            get {
                return this.p_13Field;
            }
            set {
                this.p_13Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_14 {
            get {
                return this.p_14Field;
            }
            set {
                this.p_14Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_15 {
            get {
                return this.p_15Field;
            }
            set {
                this.p_15Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_16 {
            get {
                return this.p_16Field;
            }
            set {
                this.p_16Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_17 {
            get {
                return this.p_17Field;
            }
            set {
                this.p_17Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_18 {
            get {
                return this.p_18Field;
            }
            set {
                this.p_18Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_19 {
            get {
                return this.p_19Field;
            }
            set {
                this.p_19Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_20 {
            get {
                return this.p_20Field;
            }
            set {
                this.p_20Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_21 {
            get {
                return this.p_21Field;
            }
            set {
                this.p_21Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_22 {
            get {
                return this.p_22Field;
            }
            set {
                this.p_22Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_23 {
            get {
                return this.p_23Field;
            }
            set {
                this.p_23Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_24 {
            get {
                return this.p_24Field;
            }
            set {
                this.p_24Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_25 {
            get {
                return this.p_25Field;
            }
            set {
                this.p_25Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_26 {
            get {
                return this.p_26Field;
            }
            set {
                this.p_26Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_27 {
            get {
                return this.p_27Field;
            }
            set {
                this.p_27Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_28 {
            get {
                return this.p_28Field;
            }
            set {
                this.p_28Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_29 {
            get {
                return this.p_29Field;
            }
            set {
                this.p_29Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_30 {
            get {
                return this.p_30Field;
            }
            set {
                this.p_30Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_31 {
            get {
                return this.p_31Field;
            }
            set {
                this.p_31Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_32 {
            get {
                return this.p_32Field;
            }
            set {
                this.p_32Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_33 {
            get {
                return this.p_33Field;
            }
            set {
                this.p_33Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_34 {
            get {
                return this.p_34Field;
            }
            set {
                this.p_34Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_35 {
            get {
                return this.p_35Field;
            }
            set {
                this.p_35Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_36 {
            get {
                return this.p_36Field;
            }
            set {
                this.p_36Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_37 {
            get {
                return this.p_37Field;
            }
            set {
                this.p_37Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_38 {
            get {
                return this.p_38Field;
            }
            set {
                this.p_38Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_39 {
            get {
                return this.p_39Field;
            }
            set {
                this.p_39Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_40 {
            get {
                return this.p_40Field;
            }
            set {
                this.p_40Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_41 {
            get {
                return this.p_41Field;
            }
            set {
                this.p_41Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_42 {
            get {
                return this.p_42Field;
            }
            set {
                this.p_42Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_43 {
            get {
                return this.p_43Field;
            }
            set {
                this.p_43Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_44 {
            get {
                return this.p_44Field;
            }
            set {
                this.p_44Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_45 {
            get {
                return this.p_45Field;
            }
            set {
                this.p_45Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_46 {
            get {
                return this.p_46Field;
            }
            set {
                this.p_46Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_47 {
            get {
                return this.p_47Field;
            }
            set {
                this.p_47Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_48 {
            get {
                return this.p_48Field;
            }
            set {
                this.p_48Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_49 {
            get {
                return this.p_49Field;
            }
            set {
                this.p_49Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_50 {
            get {
                return this.p_50Field;
            }
            set {
                this.p_50Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_51 {
            get {
                return this.p_51Field;
            }
            set {
                this.p_51Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_52 {
            get {
                return this.p_52Field;
            }
            set {
                this.p_52Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_53 {
            get {
                return this.p_53Field;
            }
            set {
                this.p_53Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_54 {
            get {
                return this.p_54Field;
            }
            set {
                this.p_54Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("P_56", typeof(sbyte))]
        [System.Xml.Serialization.XmlChoiceIdentifierAttribute("ItemElementName")]
        public sbyte Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool ItemSpecified {
            get {
                return this.itemFieldSpecified;
            }
            set {
                this.itemFieldSpecified = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string P_62 {
            get {
                return this.p_62Field;
            }
            set {
                this.p_62Field = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/wzor/2020/05/08/9393/", IncludeInSchema=false)]
    public enum ItemChoiceType {
        
        P_56,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2020/05/08/9393/")]
    public partial class JPKEwidencja {
        
        private JPKEwidencjaSprzedazWiersz[] sprzedazWierszField;
        
        private JPKEwidencjaSprzedazCtrl sprzedazCtrlField;
        
        private JPKEwidencjaZakupWiersz[] zakupWierszField;
        
        private JPKEwidencjaZakupCtrl zakupCtrlField;
        
        [System.Xml.Serialization.XmlElementAttribute("SprzedazWiersz")]
        public JPKEwidencjaSprzedazWiersz[] SprzedazWiersz {
            get {
                return this.sprzedazWierszField;
            }
            set {
                this.sprzedazWierszField = value;
            }
        }
        
        public JPKEwidencjaSprzedazCtrl SprzedazCtrl {
            get {
                return this.sprzedazCtrlField;
            }
            set {
                this.sprzedazCtrlField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ZakupWiersz")]
        public JPKEwidencjaZakupWiersz[] ZakupWiersz {
            get {
                return this.zakupWierszField;
            }
            set {
                this.zakupWierszField = value;
            }
        }
        
        public JPKEwidencjaZakupCtrl ZakupCtrl {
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2020/05/08/9393/")]
    public partial class JPKEwidencjaSprzedazWiersz {
        
        private string lpSprzedazyField;
        
        private string kodKrajuNadaniaTINField;
        
        private string nrKontrahentaField;
        
        private string nazwaKontrahentaField;
        
        private string dowodSprzedazyField;
        
        private System.DateTime dataWystawieniaField;
        
        private System.DateTime dataSprzedazyField;
        
        private bool dataSprzedazyFieldSpecified;
        
        private TDowoduSprzedazy typDokumentuField;
        
        private bool typDokumentuFieldSpecified;
        
        private sbyte gTU_01Field;
        
        private bool gTU_01FieldSpecified;
        
        private sbyte gTU_02Field;
        
        private bool gTU_02FieldSpecified;
        
        private sbyte gTU_03Field;
        
        private bool gTU_03FieldSpecified;
        
        private sbyte gTU_04Field;
        
        private bool gTU_04FieldSpecified;
        
        private sbyte gTU_05Field;
        
        private bool gTU_05FieldSpecified;
        
        private sbyte gTU_06Field;
        
        private bool gTU_06FieldSpecified;
        
        private sbyte gTU_07Field;
        
        private bool gTU_07FieldSpecified;
        
        private sbyte gTU_08Field;
        
        private bool gTU_08FieldSpecified;
        
        private sbyte gTU_09Field;
        
        private bool gTU_09FieldSpecified;
        
        private sbyte gTU_10Field;
        
        private bool gTU_10FieldSpecified;
        
        private sbyte gTU_11Field;
        
        private bool gTU_11FieldSpecified;
        
        private sbyte gTU_12Field;
        
        private bool gTU_12FieldSpecified;
        
        private sbyte gTU_13Field;
        
        private bool gTU_13FieldSpecified;
        
        private sbyte sWField;
        
        private bool sWFieldSpecified;
        
        private sbyte eEField;
        
        private bool eEFieldSpecified;
        
        private sbyte tPField;
        
        private bool tPFieldSpecified;
        
        private sbyte tT_WNTField;
        
        private bool tT_WNTFieldSpecified;
        
        private sbyte tT_DField;
        
        private bool tT_DFieldSpecified;
        
        private sbyte mR_TField;
        
        private bool mR_TFieldSpecified;
        
        private sbyte mR_UZField;
        
        private bool mR_UZFieldSpecified;
        
        private sbyte i_42Field;
        
        private bool i_42FieldSpecified;
        
        private sbyte i_63Field;
        
        private bool i_63FieldSpecified;
        
        private sbyte b_SPVField;
        
        private bool b_SPVFieldSpecified;
        
        private sbyte b_SPV_DOSTAWAField;
        
        private bool b_SPV_DOSTAWAFieldSpecified;
        
        private sbyte b_MPV_PROWIZJAField;
        
        private bool b_MPV_PROWIZJAFieldSpecified;
        
        private sbyte mPPField;
        
        private bool mPPFieldSpecified;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string LpSprzedazy {
            get {
                return this.lpSprzedazyField;
            }
            set {
                this.lpSprzedazyField = value;
            }
        }
        
        public string KodKrajuNadaniaTIN {
            get {
                return this.kodKrajuNadaniaTINField;
            }
            set {
                this.kodKrajuNadaniaTINField = value;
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
        
        public TDowoduSprzedazy TypDokumentu {
            get {
                return this.typDokumentuField;
            }
            set {
                this.typDokumentuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TypDokumentuSpecified {
            get {
                return this.typDokumentuFieldSpecified;
            }
            set {
                this.typDokumentuFieldSpecified = value;
            }
        }
        
        public sbyte GTU_01 {
            get {
                return this.gTU_01Field;
            }
            set {
                this.gTU_01Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GTU_01Specified {
            get {
                return this.gTU_01FieldSpecified;
            }
            set {
                this.gTU_01FieldSpecified = value;
            }
        }
        
        public sbyte GTU_02 {
            get {
                return this.gTU_02Field;
            }
            set {
                this.gTU_02Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GTU_02Specified {
            get {
                return this.gTU_02FieldSpecified;
            }
            set {
                this.gTU_02FieldSpecified = value;
            }
        }
        
        public sbyte GTU_03 {
            get {
                return this.gTU_03Field;
            }
            set {
                this.gTU_03Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GTU_03Specified {
            get {
                return this.gTU_03FieldSpecified;
            }
            set {
                this.gTU_03FieldSpecified = value;
            }
        }
        
        public sbyte GTU_04 {
            get {
                return this.gTU_04Field;
            }
            set {
                this.gTU_04Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GTU_04Specified {
            get {
                return this.gTU_04FieldSpecified;
            }
            set {
                this.gTU_04FieldSpecified = value;
            }
        }
        
        public sbyte GTU_05 {
            get {
                return this.gTU_05Field;
            }
            set {
                this.gTU_05Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GTU_05Specified {
            get {
                return this.gTU_05FieldSpecified;
            }
            set {
                this.gTU_05FieldSpecified = value;
            }
        }
        
        public sbyte GTU_06 {
            get {
                return this.gTU_06Field;
            }
            set {
                this.gTU_06Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GTU_06Specified {
            get {
                return this.gTU_06FieldSpecified;
            }
            set {
                this.gTU_06FieldSpecified = value;
            }
        }
        
        public sbyte GTU_07 {
            get {
                return this.gTU_07Field;
            }
            set {
                this.gTU_07Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GTU_07Specified {
            get {
                return this.gTU_07FieldSpecified;
            }
            set {
                this.gTU_07FieldSpecified = value;
            }
        }
        
        public sbyte GTU_08 {
            get {
                return this.gTU_08Field;
            }
            set {
                this.gTU_08Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GTU_08Specified {
            get {
                return this.gTU_08FieldSpecified;
            }
            set {
                this.gTU_08FieldSpecified = value;
            }
        }
        
        public sbyte GTU_09 {
            get {
                return this.gTU_09Field;
            }
            set {
                this.gTU_09Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GTU_09Specified {
            get {
                return this.gTU_09FieldSpecified;
            }
            set {
                this.gTU_09FieldSpecified = value;
            }
        }
        
        public sbyte GTU_10 {
            get {
                return this.gTU_10Field;
            }
            set {
                this.gTU_10Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GTU_10Specified {
            get {
                return this.gTU_10FieldSpecified;
            }
            set {
                this.gTU_10FieldSpecified = value;
            }
        }
        
        public sbyte GTU_11 {
            get {
                return this.gTU_11Field;
            }
            set {
                this.gTU_11Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GTU_11Specified {
            get {
                return this.gTU_11FieldSpecified;
            }
            set {
                this.gTU_11FieldSpecified = value;
            }
        }
        
        public sbyte GTU_12 {
            get {
                return this.gTU_12Field;
            }
            set {
                this.gTU_12Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GTU_12Specified {
            get {
                return this.gTU_12FieldSpecified;
            }
            set {
                this.gTU_12FieldSpecified = value;
            }
        }
        
        public sbyte GTU_13 {
            get {
                return this.gTU_13Field;
            }
            set {
                this.gTU_13Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GTU_13Specified {
            get {
                return this.gTU_13FieldSpecified;
            }
            set {
                this.gTU_13FieldSpecified = value;
            }
        }
        
        public sbyte SW {
            get {
                return this.sWField;
            }
            set {
                this.sWField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SWSpecified {
            get {
                return this.sWFieldSpecified;
            }
            set {
                this.sWFieldSpecified = value;
            }
        }
        
        public sbyte EE {
            get {
                return this.eEField;
            }
            set {
                this.eEField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EESpecified {
            get {
                return this.eEFieldSpecified;
            }
            set {
                this.eEFieldSpecified = value;
            }
        }
        
        public sbyte TP {
            get {
                return this.tPField;
            }
            set {
                this.tPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TPSpecified {
            get {
                return this.tPFieldSpecified;
            }
            set {
                this.tPFieldSpecified = value;
            }
        }
        
        public sbyte TT_WNT {
            get {
                return this.tT_WNTField;
            }
            set {
                this.tT_WNTField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TT_WNTSpecified {
            get {
                return this.tT_WNTFieldSpecified;
            }
            set {
                this.tT_WNTFieldSpecified = value;
            }
        }
        
        public sbyte TT_D {
            get {
                return this.tT_DField;
            }
            set {
                this.tT_DField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool TT_DSpecified {
            get {
                return this.tT_DFieldSpecified;
            }
            set {
                this.tT_DFieldSpecified = value;
            }
        }
        
        public sbyte MR_T {
            get {
                return this.mR_TField;
            }
            set {
                this.mR_TField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MR_TSpecified {
            get {
                return this.mR_TFieldSpecified;
            }
            set {
                this.mR_TFieldSpecified = value;
            }
        }
        
        public sbyte MR_UZ {
            get {
                return this.mR_UZField;
            }
            set {
                this.mR_UZField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MR_UZSpecified {
            get {
                return this.mR_UZFieldSpecified;
            }
            set {
                this.mR_UZFieldSpecified = value;
            }
        }
        
        public sbyte I_42 {
            get {
                return this.i_42Field;
            }
            set {
                this.i_42Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool I_42Specified {
            get {
                return this.i_42FieldSpecified;
            }
            set {
                this.i_42FieldSpecified = value;
            }
        }
        
        public sbyte I_63 {
            get {
                return this.i_63Field;
            }
            set {
                this.i_63Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool I_63Specified {
            get {
                return this.i_63FieldSpecified;
            }
            set {
                this.i_63FieldSpecified = value;
            }
        }
        
        public sbyte B_SPV {
            get {
                return this.b_SPVField;
            }
            set {
                this.b_SPVField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool B_SPVSpecified {
            get {
                return this.b_SPVFieldSpecified;
            }
            set {
                this.b_SPVFieldSpecified = value;
            }
        }
        
        public sbyte B_SPV_DOSTAWA {
            get {
                return this.b_SPV_DOSTAWAField;
            }
            set {
                this.b_SPV_DOSTAWAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool B_SPV_DOSTAWASpecified {
            get {
                return this.b_SPV_DOSTAWAFieldSpecified;
            }
            set {
                this.b_SPV_DOSTAWAFieldSpecified = value;
            }
        }
        
        public sbyte B_MPV_PROWIZJA {
            get {
                return this.b_MPV_PROWIZJAField;
            }
            set {
                this.b_MPV_PROWIZJAField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool B_MPV_PROWIZJASpecified {
            get {
                return this.b_MPV_PROWIZJAFieldSpecified;
            }
            set {
                this.b_MPV_PROWIZJAFieldSpecified = value;
            }
        }
        
        public sbyte MPP {
            get {
                return this.mPPField;
            }
            set {
                this.mPPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MPPSpecified {
            get {
                return this.mPPFieldSpecified;
            }
            set {
                this.mPPFieldSpecified = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/wzor/2020/05/08/9393/")]
    public enum TDowoduSprzedazy {
        
        RO,
        
        WEW,
        
        FP,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2020/05/08/9393/")]
    public partial class JPKEwidencjaSprzedazCtrl {
        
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
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2020/05/08/9393/")]
    public partial class JPKEwidencjaZakupWiersz {
        
        private string lpZakupuField;
        
        private string kodKrajuNadaniaTINField;
        
        private string nrDostawcyField;
        
        private string nazwaDostawcyField;
        
        private string dowodZakupuField;
        
        private System.DateTime dataZakupuField;
        
        private System.DateTime dataWplywuField;
        
        private bool dataWplywuFieldSpecified;
        
        private TDowoduZakupu dokumentZakupuField;
        
        private bool dokumentZakupuFieldSpecified;
        
        private sbyte mPPField;
        
        private bool mPPFieldSpecified;
        
        private sbyte iMPField;
        
        private bool iMPFieldSpecified;
        
        private decimal k_40Field;
        
        private bool k_40FieldSpecified;
        
        private decimal k_41Field;
        
        private bool k_41FieldSpecified;
        
        private decimal k_42Field;
        
        private bool k_42FieldSpecified;
        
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
        
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string LpZakupu {
            get {
                return this.lpZakupuField;
            }
            set {
                this.lpZakupuField = value;
            }
        }
        
        public string KodKrajuNadaniaTIN {
            get {
                return this.kodKrajuNadaniaTINField;
            }
            set {
                this.kodKrajuNadaniaTINField = value;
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
        
        public TDowoduZakupu DokumentZakupu {
            get {
                return this.dokumentZakupuField;
            }
            set {
                this.dokumentZakupuField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool DokumentZakupuSpecified {
            get {
                return this.dokumentZakupuFieldSpecified;
            }
            set {
                this.dokumentZakupuFieldSpecified = value;
            }
        }
        
        public sbyte MPP {
            get {
                return this.mPPField;
            }
            set {
                this.mPPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MPPSpecified {
            get {
                return this.mPPFieldSpecified;
            }
            set {
                this.mPPFieldSpecified = value;
            }
        }
        
        public sbyte IMP {
            get {
                return this.iMPField;
            }
            set {
                this.iMPField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool IMPSpecified {
            get {
                return this.iMPFieldSpecified;
            }
            set {
                this.iMPFieldSpecified = value;
            }
        }
        
        public decimal K_40 {
            get {
                return this.k_40Field;
            }
            set {
                this.k_40Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_40Specified {
            get {
                return this.k_40FieldSpecified;
            }
            set {
                this.k_40FieldSpecified = value;
            }
        }
        
        public decimal K_41 {
            get {
                return this.k_41Field;
            }
            set {
                this.k_41Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_41Specified {
            get {
                return this.k_41FieldSpecified;
            }
            set {
                this.k_41FieldSpecified = value;
            }
        }
        
        public decimal K_42 {
            get {
                return this.k_42Field;
            }
            set {
                this.k_42Field = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool K_42Specified {
            get {
                return this.k_42FieldSpecified;
            }
            set {
                this.k_42FieldSpecified = value;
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
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://crd.gov.pl/wzor/2020/05/08/9393/")]
    public enum TDowoduZakupu {
        
        MK,
        
        VAT_RR,
        
        WEW,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://crd.gov.pl/wzor/2020/05/08/9393/")]
    public partial class JPKEwidencjaZakupCtrl {
        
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
