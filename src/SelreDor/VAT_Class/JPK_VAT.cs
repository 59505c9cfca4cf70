/*
 * Builds a monthly JPK VAT report as objects of generated schema types, in variant 2 (JPK_VAT_2)
 * or variant 3 (JPK_VAT_3), and serializes it to an XmlDocument. In each class the constructor
 * stores its arguments, then fills the header and the taxpayer section of the private jpk object.
 * Sales and purchase rows are not added here; they must already be on that same object, reached
 * through the JPK property, before Podsumuj runs. Podsumuj totals the tax columns, attaches
 * control records and sets the XmlSerializer *Specified flags that decide which row fields are
 * written. TworzXML should therefore run last, since it writes jpk exactly as it stands.
 */
using System;
using System.Linq;
using System.Xml;

namespace SelreDor.VAT_Class {
	/// <summary>
	/// Variant 2 identifies the taxpayer by NIP, REGON and full name, with a full postal address,
	/// and stores the header's submission purpose as a number.
	/// </summary>
	public class JPK_VAT_2 {
		/// <summary>
		/// The one report object every method reads or changes: the constructor sets the header and
		/// taxpayer, Podsumuj sets control records and flags, and TworzXML serializes it.
		/// </summary>
		private Schemat_JPKVAT_2.JPK jpk = new Schemat_JPKVAT_2.JPK();
		private int mc;
		private int rok;
		private string kodUS;
		private string nazwa;
		private string nip;
		private string regon;
		private string kodpoczt;
		private string miasto;
		private string ulica;
		private string nrdomu;
		private string nrlokalu;
		private string kraj;
		private string wojewodztwo;
		private string powiat;
		private string gmina;
		private string celZlozenia;

		/// <summary>
		/// Returns the same instance rather than a copy, so rows a caller adds here are the ones
		/// Podsumuj totals and TworzXML writes.
		/// </summary>
		public Schemat_JPKVAT_2.JPK JPK { get => jpk; }

		public JPK_VAT_2(int prok, int pmc, string pKodUS, string pNazwa, string pNip, string pRegon,
			string pKodpoczt, string pMiasto, string pUlica, string pNrdomu, string pNrlokalu,
			string pKraj, string pWoj, string pPow, string pGmina, string pZlozenie_1_korekta_2)
		{
			rok = prok;
			mc = pmc;
			kodUS = pKodUS;
			nazwa = pNazwa;
			nip = pNip;
			regon = pRegon;
			kodpoczt = pKodpoczt;
			miasto = pMiasto;
			ulica = pUlica;
			nrdomu = pNrdomu;
			nrlokalu = pNrlokalu;
			kraj = pKraj;
			wojewodztwo = pWoj;
			powiat = pPow;
			gmina = pGmina;
			// Only exactly "1" stays "1"; every other value, including null, "0" or "2", becomes
			// "2", so the sbyte.Parse in NaglowekFormularza always gets a valid digit.
			celZlozenia = pZlozenie_1_korekta_2 == "1" ? "1" : "2";  //na wszelki wypadek, żeby poprzedni program działał

			// Strips dashes, so "123-456-78-90" is stored as "1234567890"; null or empty is kept
			// as given.
			if (!string.IsNullOrEmpty(nip)) nip = nip.Replace("-", "");

			// These run after every field is set because both read the fields; DanePodmiotu must
			// also see the dash-free NIP that the later literal comparisons use.
			jpk.Naglowek = NaglowekFormularza();
			jpk.Podmiot1 = DanePodmiotu();
		}

		private Schemat_JPKVAT_2.JPKPodmiot1 DanePodmiotu()
		{
			var result = new Schemat_JPKVAT_2.JPKPodmiot1();
			result.IdentyfikatorPodmiotu = DajIdentyfikator();
			result.AdresPodmiotu = DajAdres();
			return result;
		}

		private Schemat_JPKVAT_2.TIdentyfikatorOsobyNiefizycznej DajIdentyfikator()
		{
			return new Schemat_JPKVAT_2.TIdentyfikatorOsobyNiefizycznej()
			{
				NIP = nip,
				REGON = regon,
				PelnaNazwa = nazwa
			};
		}

		private Schemat_JPKVAT_2.TAdresJPK DajAdres()
		{
			var result = new Schemat_JPKVAT_2.TAdresJPK();
			// The country code is fixed to PL here.
			result.KodKraju = Schemat_JPKVAT_2.TKodKraju.PL;
			result.KodPocztowy = kodpoczt;
			result.Miejscowosc = miasto;
			result.Ulica = ulica;
			result.NrDomu = nrdomu;
			result.NrLokalu = nrlokalu;
			// Poczta is filled with the same city value as Miejscowosc.
			result.Poczta = miasto;
			result.Wojewodztwo = wojewodztwo;
			result.Powiat = powiat;
			result.Gmina = gmina;
			return result;
		}

		private Schemat_JPKVAT_2.TNaglowek NaglowekFormularza()
		{
			var result = new Schemat_JPKVAT_2.TNaglowek();
			result.KodFormularza = new Schemat_JPKVAT_2.TNaglowekKodFormularza()
			{
				kodSystemowy = "JPK_VAT (2)",
				wersjaSchemy = "1-0",
				Value = Schemat_JPKVAT_2.TKodFormularza.JPK_VAT
			};
			result.DomyslnyKodWaluty = Schemat_JPKVAT_2.currCode_Type.PLN;
			// Taken when the object is constructed, not when TworzXML is called.
			result.DataWytworzeniaJPK = DateTime.Now;
			result.CelZlozenia = sbyte.Parse(celZlozenia); //1 nowy, 2 korekya
			// The period is the whole month: for mc = 2 in a leap year, DataOd is the 1st and
			// DataDo is the 1st of March minus one day, the 29th. An mc outside 1 to 12 makes the
			// DateTime constructor throw, which fails the object's construction.
			result.DataOd = new DateTime(rok, mc, 1);
			result.DataDo = result.DataOd.AddMonths(1).AddDays(-1);
			result.WariantFormularza = 2; //na razie taka sama struktura
			// The office code is matched to the TKodUS member whose name is "Item" plus the code,
			// so "1234" is looked up as "Item1234" and an already prefixed value is left as is.
			// Any failure, such as an unknown name or a null kodUS, is rethrown as
			// ArgumentException carrying the code, so no object is built.
			try
			{
				//Tu wpisujemy wybrany US
				if (!kodUS.StartsWith("Item"))
				{
					kodUS = "Item" + kodUS;
				}
				result.KodUrzedu = (Schemat_JPKVAT_2.TKodUS)Enum.Parse(typeof(Schemat_JPKVAT_2.TKodUS), kodUS);
			}
			catch (Exception ex) { throw new ArgumentException("Nieznany kod urzędu skarbowego: " + kodUS, ex); }
			return result;
		}

		/// <summary>
		/// Call this after all rows are added and before TworzXML. vsp receives the summed sales
		/// tax and vza the summed purchase tax, and the rows' output flags are set along the way.
		/// </summary>
		internal void Podsumuj(out decimal vsp, out decimal vza)
		{
			vsp = DajWierszCntrlSprzedaz();
			vza = DajWierszCntrlZakup();
		}

		private decimal DajWierszCntrlSprzedaz()
		{
			var result = new Schemat_JPKVAT_2.JPKSprzedazCtrl();
			// The row count is stored as a string, as the schema type holds it.
			result.LiczbaWierszySprzedazy = jpk.SprzedazWiersz.Count().ToString();
			result.PodatekNalezny = PoliczPodatekISprawdzPoprawnoscSprzedaz();
			// The control record is attached only when there is at least one row; with no rows it
			// stays unset while 0 is still returned.
			if (jpk.SprzedazWiersz.Count() > 0) jpk.SprzedazCtrl = result;

			return result.PodatekNalezny;
		}

		private decimal PoliczPodatekISprawdzPoprawnoscSprzedaz()
		{
			decimal result = 0;
			foreach (var wierszSprzedazy in jpk.SprzedazWiersz)
			{
				// Only these tax columns are summed. For example, a row with K_16 = 23 and K_20 =
				// 8 adds 31.
				result += wierszSprzedazy.K_16 + wierszSprzedazy.K_18 + wierszSprzedazy.K_20 +
					wierszSprzedazy.K_24 + wierszSprzedazy.K_26 + wierszSprzedazy.K_28 +
					wierszSprzedazy.K_30 + wierszSprzedazy.K_33 + wierszSprzedazy.K_35 +
					wierszSprzedazy.K_36 + wierszSprzedazy.K_38;



				// When the NIP equals this fixed literal, every field of every row is marked for
				// output even if zero; otherwise only nonzero fields are.
				bool mag = jpk.Podmiot1.IdentyfikatorPodmiotu.NIP == "1112223344";
				if (!mag)
				{
					// By the XmlSerializer convention, a false XSpecified flag leaves element X
					// out of the XML, so zero values are dropped here.
					wierszSprzedazy.K_10Specified = wierszSprzedazy.K_10 != 0;
					wierszSprzedazy.K_11Specified = wierszSprzedazy.K_11 != 0;
					wierszSprzedazy.K_12Specified = wierszSprzedazy.K_12 != 0;
					wierszSprzedazy.K_13Specified = wierszSprzedazy.K_13 != 0;
					wierszSprzedazy.K_14Specified = wierszSprzedazy.K_14 != 0;
					// The chained assignment gives both fields of a pair the same flag, so a pair
					// is written whole when either value is nonzero. K_15 = 100 and K_16 = 0
					// writes both, with K_16 as 0.
					wierszSprzedazy.K_16Specified = wierszSprzedazy.K_15Specified = wierszSprzedazy.K_15 != 0 || wierszSprzedazy.K_16 != 0;
					wierszSprzedazy.K_18Specified = wierszSprzedazy.K_17Specified = wierszSprzedazy.K_17 != 0 || wierszSprzedazy.K_18 != 0;
					wierszSprzedazy.K_20Specified = wierszSprzedazy.K_19Specified = wierszSprzedazy.K_19 != 0 || wierszSprzedazy.K_20 != 0;
					wierszSprzedazy.K_21Specified = wierszSprzedazy.K_21 != 0;
					wierszSprzedazy.K_22Specified = wierszSprzedazy.K_22 != 0;
					wierszSprzedazy.K_24Specified = wierszSprzedazy.K_23Specified = wierszSprzedazy.K_23 != 0 || wierszSprzedazy.K_24 != 0;
					wierszSprzedazy.K_26Specified = wierszSprzedazy.K_25Specified = wierszSprzedazy.K_25 != 0 || wierszSprzedazy.K_26 != 0;
					wierszSprzedazy.K_28Specified = wierszSprzedazy.K_27Specified = wierszSprzedazy.K_27 != 0 || wierszSprzedazy.K_28 != 0;
					wierszSprzedazy.K_30Specified = wierszSprzedazy.K_29Specified = wierszSprzedazy.K_29 != 0 || wierszSprzedazy.K_30 != 0;
					wierszSprzedazy.K_31Specified = wierszSprzedazy.K_31 != 0;
					wierszSprzedazy.K_33Specified = wierszSprzedazy.K_32Specified = wierszSprzedazy.K_32 != 0 || wierszSprzedazy.K_33 != 0;
					wierszSprzedazy.K_35Specified = wierszSprzedazy.K_34Specified = wierszSprzedazy.K_34 != 0 || wierszSprzedazy.K_35 != 0;
					wierszSprzedazy.K_36Specified = wierszSprzedazy.K_36 != 0;
					wierszSprzedazy.K_37Specified = wierszSprzedazy.K_37 != 0;
					wierszSprzedazy.K_38Specified = wierszSprzedazy.K_38 != 0;
				}
				else
				{
					// Every flag is forced on, so zero values are written as well.
					wierszSprzedazy.K_10Specified = true;
					wierszSprzedazy.K_11Specified = true;
					wierszSprzedazy.K_12Specified = true;
					wierszSprzedazy.K_13Specified = true;
					wierszSprzedazy.K_14Specified = true;
					wierszSprzedazy.K_16Specified = wierszSprzedazy.K_15Specified = true;
					wierszSprzedazy.K_18Specified = wierszSprzedazy.K_17Specified = true;
					wierszSprzedazy.K_20Specified = wierszSprzedazy.K_19Specified = true;
					wierszSprzedazy.K_21Specified = true;
					wierszSprzedazy.K_22Specified = true;
					wierszSprzedazy.K_24Specified = wierszSprzedazy.K_23Specified = true;
					wierszSprzedazy.K_26Specified = wierszSprzedazy.K_25Specified = true;
					wierszSprzedazy.K_28Specified = wierszSprzedazy.K_27Specified = true;
					wierszSprzedazy.K_30Specified = wierszSprzedazy.K_29Specified = true;
					wierszSprzedazy.K_31Specified = true;
					wierszSprzedazy.K_33Specified = wierszSprzedazy.K_32Specified = true;
					wierszSprzedazy.K_35Specified = wierszSprzedazy.K_34Specified = true;
					wierszSprzedazy.K_36Specified = true;
					wierszSprzedazy.K_37Specified = true;
					wierszSprzedazy.K_38Specified = true;
				}
			}

			return result;
		}

		private decimal DajWierszCntrlZakup()
		{
			var result = new Schemat_JPKVAT_2.JPKZakupCtrl();
			// Same pattern as the sales control: a string row count, then the tax total, attached
			// only if rows exist.
			result.LiczbaWierszyZakupow = jpk.ZakupWiersz.Count().ToString();
			result.PodatekNaliczony = PoliczPodatekISprawdzPoprawnoscZakup();
			if (jpk.ZakupWiersz.Count() > 0) jpk.ZakupCtrl = result;

			return result.PodatekNaliczony;
		}

		private decimal PoliczPodatekISprawdzPoprawnoscZakup()
		{
			// The same fixed-NIP rule as for sales, evaluated once before the loop.
			bool mag = jpk.Podmiot1.IdentyfikatorPodmiotu.NIP == "1112223344";
			decimal result = 0;
			foreach (var wierszZakup in jpk.ZakupWiersz)
			{
				// K_43 and K_45 are not added to the total, but their flags are tied to K_44 and
				// K_46 below.
				result += wierszZakup.K_44 + wierszZakup.K_46 + wierszZakup.K_47 +
					wierszZakup.K_48 + wierszZakup.K_49 + wierszZakup.K_50;
				if (!mag)
				{
					wierszZakup.K_44Specified = wierszZakup.K_43Specified = wierszZakup.K_43 != 0 || wierszZakup.K_44 != 0;
					wierszZakup.K_46Specified = wierszZakup.K_45Specified = wierszZakup.K_45 != 0 || wierszZakup.K_46 != 0;
					wierszZakup.K_47Specified = wierszZakup.K_47 != 0;
					wierszZakup.K_48Specified = wierszZakup.K_48 != 0;
					wierszZakup.K_49Specified = wierszZakup.K_49 != 0;
					wierszZakup.K_50Specified = wierszZakup.K_50 != 0;
				}
				else
				{
					wierszZakup.K_44Specified = wierszZakup.K_43Specified = true;
					wierszZakup.K_46Specified = wierszZakup.K_45Specified = true;
					wierszZakup.K_47Specified = true;
					wierszZakup.K_48Specified = true;
					wierszZakup.K_49Specified = true;
					wierszZakup.K_50Specified = true;
				}
			}

			return result;
		}


		/// <summary>
		/// Serializes jpk in its current state; flags and control records come from the last
		/// Podsumuj call, if any.
		/// </summary>
		public XmlDocument TworzXML()
		{
			var mSerializer = new System.Xml.Serialization.XmlSerializer(typeof(Schemat_JPKVAT_2.JPK));
			XmlDocument newDoc = new XmlDocument();
			using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
			{
				mSerializer.Serialize(ms, jpk);
				// Rewinds the stream after writing, since otherwise the reader would start at its
				// end and find no content.
				ms.Position = 0;
				using (XmlReader r = XmlReader.Create(ms))
				{
					// Loading through an XmlReader yields an XmlDocument that stays valid after
					// the stream is disposed.
					newDoc.Load(r);
					r.Close();
				}
				ms.Close();
			}
			return newDoc;
		}
	}

	/// <summary>
	/// Variant 3 identifies the taxpayer only by NIP, email and full name, with no address or
	/// REGON, and keeps the submission purpose as a string.
	/// </summary>
	public class JPK_VAT_3 {
		private Schemat_JPKVAT_3.JPK jpk = new Schemat_JPKVAT_3.JPK();
		private int mc;
		private int rok;
		private string kodUS;
		private string nazwa;
		private string nip;
		private string regon;
		private string kodpoczt;
		private string miasto;
		private string ulica;
		private string nrdomu;
		private string nrlokalu;
		private string kraj;
		private string wojewodztwo;
		private string powiat;
		private string gmina;
		private string celZlozenia;
		private string email;

		public Schemat_JPKVAT_3.JPK JPK { get => jpk; }

		public JPK_VAT_3(int prok, int pmc, string pKodUS, string pNazwa, string pNip, string pRegon,
			string pKodpoczt, string pMiasto, string pUlica, string pNrdomu, string pNrlokalu,
			string pKraj, string pWoj, string pPow, string pGmina, string pZlozenie_1_korekta_2, string pEmail)
		{
			rok = prok;
			mc = pmc;
			kodUS = pKodUS;
			nazwa = pNazwa;
			nip = pNip;
			regon = pRegon;
			kodpoczt = pKodpoczt;
			miasto = pMiasto;
			ulica = pUlica;
			nrdomu = pNrdomu;
			nrlokalu = pNrlokalu;
			kraj = pKraj;
			wojewodztwo = pWoj;
			powiat = pPow;
			gmina = pGmina;
			// Shifts the 1/2 input down by one: "1" gives "0" and "2" gives "1". Other integers
			// shift too, so "3" gives "2", while null or non-numeric input makes int.Parse throw
			// and construction fails.
			celZlozenia = (int.Parse(pZlozenie_1_korekta_2) - 1).ToString();  //na wszelki wypadek, żeby poprzedni program działał - format 0 lub 1
			email = pEmail;

			if (!string.IsNullOrEmpty(nip)) nip = nip.Replace("-", "");

			jpk.Naglowek = NaglowekFormularza();
			jpk.Podmiot1 = DanePodmiotu();
		}

		private Schemat_JPKVAT_3.JPKPodmiot1 DanePodmiotu()
		{
			var result = new Schemat_JPKVAT_3.JPKPodmiot1();
			result.NIP = nip;
			result.Email = email;
			result.PelnaNazwa = nazwa;
			return result;
		}

		private Schemat_JPKVAT_3.TNaglowek NaglowekFormularza()
		{
			var result = new Schemat_JPKVAT_3.TNaglowek();
			// The form code object is created with default values; nothing in it is set here.
			result.KodFormularza = new Schemat_JPKVAT_3.TNaglowekKodFormularza();
			result.DataWytworzeniaJPK = DateTime.Now;
			result.CelZlozenia = celZlozenia;
			result.DataOd = new DateTime(rok, mc, 1);
			result.DataDo = result.DataOd.AddMonths(1).AddDays(-1);
			result.WariantFormularza = 3; //na razie taka sama struktura
			// A fixed system name is written into the header.
			result.NazwaSystemu = "INFRA FK";
			// The "Item" prefix is added to the stored kodUS only. A null kodUS makes StartsWith
			// throw, and the empty catch swallows it, so construction continues.
			try
			{
				if (!kodUS.StartsWith("Item"))
				{
					kodUS = "Item" + kodUS;
				}
			}
			catch { }
			return result;
		}

		internal void Podsumuj(out decimal vsp, out decimal vza)
		{
			vsp = DajWierszCntrlSprzedaz();
			vza = DajWierszCntrlZakup();
		}

		private decimal DajWierszCntrlSprzedaz()
		{
			var result = new Schemat_JPKVAT_3.JPKSprzedazCtrl();
			result.LiczbaWierszySprzedazy = jpk.SprzedazWiersz.Count().ToString();
			result.PodatekNalezny = PoliczPodatekISprawdzPoprawnoscSprzedaz();
			if (jpk.SprzedazWiersz.Count() > 0) jpk.SprzedazCtrl = result;

			return result.PodatekNalezny;
		}

		private decimal PoliczPodatekISprawdzPoprawnoscSprzedaz()
		{
			decimal result = 0;
			foreach (var wierszSprzedazy in jpk.SprzedazWiersz)
			{
				// Here K_37 is added and K_38 subtracted: K_16 = 23, K_37 = 5 and K_38 = 3 add 25.
				result += wierszSprzedazy.K_16 + wierszSprzedazy.K_18 + wierszSprzedazy.K_20 +
					wierszSprzedazy.K_24 + wierszSprzedazy.K_26 + wierszSprzedazy.K_28 +
					wierszSprzedazy.K_30 + wierszSprzedazy.K_33 + wierszSprzedazy.K_35 +
					wierszSprzedazy.K_36 + wierszSprzedazy.K_37 - wierszSprzedazy.K_38;



				// The NIP is read straight from Podmiot1, since this variant's taxpayer section
				// has no separate identifier object.
				bool mag = jpk.Podmiot1.NIP == "1112223344";
				if (!mag)
				{
					wierszSprzedazy.K_10Specified = wierszSprzedazy.K_10 != 0;
					wierszSprzedazy.K_11Specified = wierszSprzedazy.K_11 != 0;
					wierszSprzedazy.K_12Specified = wierszSprzedazy.K_12 != 0;
					wierszSprzedazy.K_13Specified = wierszSprzedazy.K_13 != 0;
					wierszSprzedazy.K_14Specified = wierszSprzedazy.K_14 != 0;
					wierszSprzedazy.K_16Specified = wierszSprzedazy.K_15Specified = wierszSprzedazy.K_15 != 0 || wierszSprzedazy.K_16 != 0;
					wierszSprzedazy.K_18Specified = wierszSprzedazy.K_17Specified = wierszSprzedazy.K_17 != 0 || wierszSprzedazy.K_18 != 0;
					wierszSprzedazy.K_20Specified = wierszSprzedazy.K_19Specified = wierszSprzedazy.K_19 != 0 || wierszSprzedazy.K_20 != 0;
					wierszSprzedazy.K_21Specified = wierszSprzedazy.K_21 != 0;
					wierszSprzedazy.K_22Specified = wierszSprzedazy.K_22 != 0;
					wierszSprzedazy.K_24Specified = wierszSprzedazy.K_23Specified = wierszSprzedazy.K_23 != 0 || wierszSprzedazy.K_24 != 0;
					wierszSprzedazy.K_26Specified = wierszSprzedazy.K_25Specified = wierszSprzedazy.K_25 != 0 || wierszSprzedazy.K_26 != 0;
					wierszSprzedazy.K_28Specified = wierszSprzedazy.K_27Specified = wierszSprzedazy.K_27 != 0 || wierszSprzedazy.K_28 != 0;
					wierszSprzedazy.K_30Specified = wierszSprzedazy.K_29Specified = wierszSprzedazy.K_29 != 0 || wierszSprzedazy.K_30 != 0;
					wierszSprzedazy.K_31Specified = wierszSprzedazy.K_31 != 0;
					wierszSprzedazy.K_33Specified = wierszSprzedazy.K_32Specified = wierszSprzedazy.K_32 != 0 || wierszSprzedazy.K_33 != 0;
					wierszSprzedazy.K_35Specified = wierszSprzedazy.K_34Specified = wierszSprzedazy.K_34 != 0 || wierszSprzedazy.K_35 != 0;
					wierszSprzedazy.K_36Specified = wierszSprzedazy.K_36 != 0;
					wierszSprzedazy.K_37Specified = wierszSprzedazy.K_37 != 0;
					wierszSprzedazy.K_38Specified = wierszSprzedazy.K_38 != 0;
				}
				else
				{
					wierszSprzedazy.K_10Specified = true;
					wierszSprzedazy.K_11Specified = true;
					wierszSprzedazy.K_12Specified = true;
					wierszSprzedazy.K_13Specified = true;
					wierszSprzedazy.K_14Specified = true;
					wierszSprzedazy.K_16Specified = wierszSprzedazy.K_15Specified = true;
					wierszSprzedazy.K_18Specified = wierszSprzedazy.K_17Specified = true;
					wierszSprzedazy.K_20Specified = wierszSprzedazy.K_19Specified = true;
					wierszSprzedazy.K_21Specified = true;
					wierszSprzedazy.K_22Specified = true;
					wierszSprzedazy.K_24Specified = wierszSprzedazy.K_23Specified = true;
					wierszSprzedazy.K_26Specified = wierszSprzedazy.K_25Specified = true;
					wierszSprzedazy.K_28Specified = wierszSprzedazy.K_27Specified = true;
					wierszSprzedazy.K_30Specified = wierszSprzedazy.K_29Specified = true;
					wierszSprzedazy.K_31Specified = true;
					wierszSprzedazy.K_33Specified = wierszSprzedazy.K_32Specified = true;
					wierszSprzedazy.K_35Specified = wierszSprzedazy.K_34Specified = true;
					wierszSprzedazy.K_36Specified = true;
					wierszSprzedazy.K_37Specified = true;
					wierszSprzedazy.K_38Specified = true;
				}
			}

			return result;
		}

		private decimal DajWierszCntrlZakup()
		{
			var result = new Schemat_JPKVAT_3.JPKZakupCtrl();
			result.LiczbaWierszyZakupow = jpk.ZakupWiersz.Count().ToString();
			result.PodatekNaliczony = PoliczPodatekISprawdzPoprawnoscZakup();
			if (jpk.ZakupWiersz.Count() > 0) jpk.ZakupCtrl = result;

			return result.PodatekNaliczony;
		}

		private decimal PoliczPodatekISprawdzPoprawnoscZakup()
		{
			// Same fixed-NIP rule as for sales in this class, evaluated once for all purchase
			// rows.
			bool mag = jpk.Podmiot1.NIP == "1112223344";
			decimal result = 0;
			foreach (var wierszZakup in jpk.ZakupWiersz)
			{
				// The purchase sum uses the same columns in both classes.
				result += wierszZakup.K_44 + wierszZakup.K_46 + wierszZakup.K_47 +
					wierszZakup.K_48 + wierszZakup.K_49 + wierszZakup.K_50;
				if (!mag)
				{
					wierszZakup.K_44Specified = wierszZakup.K_43Specified = wierszZakup.K_43 != 0 || wierszZakup.K_44 != 0;
					wierszZakup.K_46Specified = wierszZakup.K_45Specified = wierszZakup.K_45 != 0 || wierszZakup.K_46 != 0;
					wierszZakup.K_47Specified = wierszZakup.K_47 != 0;
					wierszZakup.K_48Specified = wierszZakup.K_48 != 0;
					wierszZakup.K_49Specified = wierszZakup.K_49 != 0;
					wierszZakup.K_50Specified = wierszZakup.K_50 != 0;
				}
				else
				{
					wierszZakup.K_44Specified = wierszZakup.K_43Specified = true;
					wierszZakup.K_46Specified = wierszZakup.K_45Specified = true;
					wierszZakup.K_47Specified = true;
					wierszZakup.K_48Specified = true;
					wierszZakup.K_49Specified = true;
					wierszZakup.K_50Specified = true;
				}
			}

			return result;
		}


		/// <summary>
		/// Works like the variant 2 method but uses the variant 3 schema type, so the serializer
		/// writes that schema's elements.
		/// </summary>
		public XmlDocument TworzXML()
		{
			var mSerializer = new System.Xml.Serialization.XmlSerializer(typeof(Schemat_JPKVAT_3.JPK));
			XmlDocument newDoc = new XmlDocument();
			using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
			{
				mSerializer.Serialize(ms, jpk);
				ms.Position = 0;
				using (XmlReader r = XmlReader.Create(ms))
				{
					newDoc.Load(r);
					r.Close();
				}
				ms.Close();
			}
			return newDoc;
		}
	}
}
