/*
 * Holds invoice data in a typed DataSet with three tables: general data, invoice headers and
 * invoice items. The generic base Tabela builds each table's columns from two name lists: one
 * typed list whose defaults are zero, or DBNull for DateTime, and one string list whose defaults
 * are empty strings. A ColumnChanging handler swaps any DBNull write for the column default.
 * NewRowFromBuilder makes new and loaded rows the typed row classes, whose read-only properties
 * cast column values directly.
 */
using System;
using System.Data;

namespace SelreDor.PobranieXML
{
    /// <summary>
    /// Dane faktur z pliku XML programu INFRA (…Faktura_1/2/3.xml): DaneOgolne (okres i firma),
    /// NAGLOWEK_FAKTURY (nagłówki faktur) i POZYCJE_FAKTURY (pozycje, łączone z nagłówkiem przez UniqKey).
    /// </summary>
    public class DSDaneJPK : DataSet
    {
        /// <summary>
        /// Adds the three tables in a fixed order, so Tables[0] to Tables[2] are DaneOgolne,
        /// NAGLOWEK_FAKTURY and POZYCJE_FAKTURY.
        /// </summary>
        public DSDaneJPK()
        {
            this.DataSetName = "DSDaneJPK";
            this.Tables.Add(new DaneOgolneDataTable());
            this.Tables.Add(new NAGLOWEK_FAKTURYDataTable());
            this.Tables.Add(new POZYCJE_FAKTURYDataTable());
        }

        /// <summary>
        /// Looks the table up by its TableName, so these names must match the strings passed to the
        /// Tabela constructors.
        /// </summary>
        public DaneOgolneDataTable DaneOgolne => (DaneOgolneDataTable)this.Tables["DaneOgolne"];

        public NAGLOWEK_FAKTURYDataTable NAGLOWEK_FAKTURY => (NAGLOWEK_FAKTURYDataTable)this.Tables["NAGLOWEK_FAKTURY"];

        public POZYCJE_FAKTURYDataTable POZYCJE_FAKTURY => (POZYCJE_FAKTURYDataTable)this.Tables["POZYCJE_FAKTURY"];

        /// <summary>
        /// Shared base of the three tables: it builds the columns, fills in defaults and creates
        /// the typed rows.
        /// </summary>
        public abstract class Tabela<TRow> : TypedTableBase<TRow> where TRow : DataRow
        {
            /// <summary>
            /// Row factory supplied by each derived table, so the base can create the right row
            /// type without reflection.
            /// </summary>
            private readonly Func<DataRowBuilder, TRow> nowyWiersz;

            /// <summary>
            /// Columns are added in order: all typed columns from kolumny, then the string columns,
            /// then any columns the derived constructor adds after this constructor returns.
            /// </summary>
            protected Tabela(string nazwa, Func<DataRowBuilder, TRow> nowyWiersz, Type typ, string[] kolumny, params string[] kolumnyTekstowe)
            {
                this.TableName = nazwa;
                this.nowyWiersz = nowyWiersz;
                foreach (string kolumna in kolumny)
                    this.Columns.Add(new DataColumn(kolumna, typ) { DefaultValue = typ == typeof(DateTime) ? DBNull.Value : Convert.ChangeType(0, typ) });
                foreach (string kolumna in kolumnyTekstowe)
                    this.Columns.Add(new DataColumn(kolumna, typeof(string)) { DefaultValue = string.Empty });
                // ReadXml pod Mono wpisuje DBNull w kolumny, których element w pliku pominięto: wtedy wartość domyślna
                this.ColumnChanging += (s, e) => { if (Convert.IsDBNull(e.ProposedValue)) e.ProposedValue = e.Column.DefaultValue; };
            }

            /// <summary>
            /// Casts the row at that position. An index out of range throws, as Rows[index] does.
            /// </summary>
            public TRow this[int index] => (TRow)this.Rows[index];

            /// <summary>
            /// DataTable calls this for NewRow and when loading rows, so every row in the table is
            /// a TRow and the casts in the properties and the indexer hold.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => nowyWiersz(builder);

            protected override Type GetRowType() => typeof(TRow);
        }

        public class DaneOgolneDataTable : Tabela<DaneOgolneRow>
        {
            /// <summary>
            /// DataOd and DataDo are the only typed columns. The other twelve are strings that
            /// default to empty.
            /// </summary>
            public DaneOgolneDataTable() : base("DaneOgolne", b => new DaneOgolneRow(b), typeof(DateTime), new[] { "DataOd", "DataDo" },
                "US", "Nazwa", "NIP", "REGON", "KodPoczt", "Miasto", "Ulica", "Dom", "Lokal", "Wojewodztwo", "Powiat", "Gmina")
            {
            }
        }

        public class NAGLOWEK_FAKTURYDataTable : Tabela<NAGLOWEK_FAKTURYRow>
        {
            /// <summary>
            /// Nine decimal amount columns default to 0m. For example, a header with no NETTO8
            /// element in the file reads NETTO8 as 0.
            /// </summary>
            public NAGLOWEK_FAKTURYDataTable() : base("NAGLOWEK_FAKTURY", b => new NAGLOWEK_FAKTURYRow(b), typeof(decimal),
                new[] { "NETTO23", "VAT23", "NETTO8", "VAT8", "NETTO5", "VAT5", "NETTO0", "NETTOzw", "WARTOSCBRutto" },
                "UniqKey", "RodzajFaktury", "NrFakturyPelny", "NRFAKTURY", "NazwaKlienta", "AdresKlienta", "NIPKlienta",
                "TRESCKorekty", "NrFakturyKorygowanejPelny", "OkresKorekty")
            {
                // DATA_W is added here with no DefaultValue, so its default is DBNull. A missing
                // date stays DBNull, and reading the DATA_W property then throws.
                this.Columns.Add("DATA_W", typeof(DateTime));
            }
        }

        public class POZYCJE_FAKTURYDataTable : Tabela<POZYCJE_FAKTURYRow>
        {
            public POZYCJE_FAKTURYDataTable() : base("POZYCJE_FAKTURY", b => new POZYCJE_FAKTURYRow(b), typeof(decimal),
                new[] { "Ilosc", "CenaNetto", "CenaBrutto_Opcjonalna", "WartoscUpustu", "WartoscNetto", "WartoscBrutto_Opcjonalna", "ProcentVAT" },
                "UniqKey", "NrFakturyPelny", "NazwaTowaru", "Miara")
            {
                // The flag defaults to false, and the ColumnChanging handler also turns a DBNull
                // write into false.
                this.Columns.Add(new DataColumn("ODWROTNEOBCIAZENIE", typeof(bool)) { DefaultValue = false });
            }
        }

        public class DaneOgolneRow : DataRow
        {
            internal DaneOgolneRow(DataRowBuilder rb) : base(rb) { }

            /// <summary>
            /// Unboxes directly, so it throws when the column holds DBNull.
            /// </summary>
            public DateTime DataOd => (DateTime)this["DataOd"];
            public DateTime DataDo => (DateTime)this["DataDo"];
            public string US => (string)this["US"];
            public string Nazwa => (string)this["Nazwa"];
            public string NIP => (string)this["NIP"];
            public string REGON => (string)this["REGON"];
            public string KodPoczt => (string)this["KodPoczt"];
            public string Miasto => (string)this["Miasto"];
            public string Ulica => (string)this["Ulica"];
            public string Dom => (string)this["Dom"];
            public string Lokal => (string)this["Lokal"];
            public string Wojewodztwo => (string)this["Wojewodztwo"];
            public string Powiat => (string)this["Powiat"];
            public string Gmina => (string)this["Gmina"];
        }

        public class NAGLOWEK_FAKTURYRow : DataRow
        {
            internal NAGLOWEK_FAKTURYRow(DataRowBuilder rb) : base(rb) { }

            public string UniqKey => (string)this["UniqKey"];
            public string RodzajFaktury => (string)this["RodzajFaktury"];
            /// <summary>
            /// Same unboxing as the other properties: it throws when DATA_W is DBNull, for example
            /// when the date element is missing.
            /// </summary>
            public DateTime DATA_W => (DateTime)this["DATA_W"];
            public string NrFakturyPelny => (string)this["NrFakturyPelny"];
            public string NRFAKTURY => (string)this["NRFAKTURY"];
            public string NazwaKlienta => (string)this["NazwaKlienta"];
            public string AdresKlienta => (string)this["AdresKlienta"];
            public string NIPKlienta => (string)this["NIPKlienta"];
            public decimal NETTO23 => (decimal)this["NETTO23"];
            public decimal VAT23 => (decimal)this["VAT23"];
            public decimal NETTO8 => (decimal)this["NETTO8"];
            public decimal VAT8 => (decimal)this["VAT8"];
            public decimal NETTO5 => (decimal)this["NETTO5"];
            public decimal VAT5 => (decimal)this["VAT5"];
            public decimal NETTO0 => (decimal)this["NETTO0"];
            public decimal NETTOzw => (decimal)this["NETTOzw"];
            public decimal WARTOSCBRutto => (decimal)this["WARTOSCBRutto"];
            public string TRESCKorekty => (string)this["TRESCKorekty"];
            public string NrFakturyKorygowanejPelny => (string)this["NrFakturyKorygowanejPelny"];
            public string OkresKorekty => (string)this["OkresKorekty"];
        }

        public class POZYCJE_FAKTURYRow : DataRow
        {
            internal POZYCJE_FAKTURYRow(DataRowBuilder rb) : base(rb) { }

            public string UniqKey => (string)this["UniqKey"];
            public string NrFakturyPelny => (string)this["NrFakturyPelny"];
            public string NazwaTowaru => (string)this["NazwaTowaru"];
            public string Miara => (string)this["Miara"];
            /// <summary>
            /// Decimal properties never meet DBNull, because the handler replaces it with 0m, so
            /// these casts succeed for missing values.
            /// </summary>
            public decimal Ilosc => (decimal)this["Ilosc"];
            public decimal CenaNetto => (decimal)this["CenaNetto"];
            public decimal CenaBrutto_Opcjonalna => (decimal)this["CenaBrutto_Opcjonalna"];
            public decimal WartoscUpustu => (decimal)this["WartoscUpustu"];
            public decimal WartoscNetto => (decimal)this["WartoscNetto"];
            public decimal WartoscBrutto_Opcjonalna => (decimal)this["WartoscBrutto_Opcjonalna"];
            public decimal ProcentVAT => (decimal)this["ProcentVAT"];
            /// <summary>
            /// Never DBNull, for the same reason: the handler swaps it for the false default.
            /// </summary>
            public bool ODWROTNEOBCIAZENIE => (bool)this["ODWROTNEOBCIAZENIE"];
        }
    }
}
