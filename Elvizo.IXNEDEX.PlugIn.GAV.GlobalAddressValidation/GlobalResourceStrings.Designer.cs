namespace Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation {
	[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
	[global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
	public class GlobalResourceStrings {
		
		private static global::System.Resources.ResourceManager resourceMan;
		
		private static global::System.Globalization.CultureInfo resourceCulture;
		
		[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
		internal GlobalResourceStrings() {
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Resources.ResourceManager ResourceManager {
			get {
				if (object.ReferenceEquals(resourceMan, null)) {
					global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager(@"Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation.GlobalResourceStrings", typeof(GlobalResourceStrings).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}
		
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static global::System.Globalization.CultureInfo Culture {
			get {
				return resourceCulture;
			}
			set {
				resourceCulture = value;
			}
		}
		
		internal static string Afghanistan {
			get {
				return ResourceManager.GetString("Afghanistan", resourceCulture);
			}
		}
		
		internal static string Albania {
			get {
				return ResourceManager.GetString("Albania", resourceCulture);
			}
		}
		
		internal static string Algeria {
			get {
				return ResourceManager.GetString("Algeria", resourceCulture);
			}
		}
		
		internal static string AmericanSomoa {
			get {
				return ResourceManager.GetString("AmericanSomoa", resourceCulture);
			}
		}
		
		internal static string Andorra {
			get {
				return ResourceManager.GetString("Andorra", resourceCulture);
			}
		}
		
		internal static string Angola {
			get {
				return ResourceManager.GetString("Angola", resourceCulture);
			}
		}
		
		internal static string Anguilla {
			get {
				return ResourceManager.GetString("Anguilla", resourceCulture);
			}
		}
		
		internal static string AntiguaAndBarbuda {
			get {
				return ResourceManager.GetString("AntiguaAndBarbuda", resourceCulture);
			}
		}
		
		internal static string Argentina {
			get {
				return ResourceManager.GetString("Argentina", resourceCulture);
			}
		}
		
		internal static string Armenia {
			get {
				return ResourceManager.GetString("Armenia", resourceCulture);
			}
		}
		
		internal static string Aruba {
			get {
				return ResourceManager.GetString("Aruba", resourceCulture);
			}
		}
		
		internal static string Australia {
			get {
				return ResourceManager.GetString("Australia", resourceCulture);
			}
		}
		
		internal static string Austria {
			get {
				return ResourceManager.GetString("Austria", resourceCulture);
			}
		}
		
		internal static string Azerbaijan {
			get {
				return ResourceManager.GetString("Azerbaijan", resourceCulture);
			}
		}
		
		internal static string Bahamas {
			get {
				return ResourceManager.GetString("Bahamas", resourceCulture);
			}
		}
		
		internal static string Bahrain {
			get {
				return ResourceManager.GetString("Bahrain", resourceCulture);
			}
		}
		
		internal static string Bangladesh {
			get {
				return ResourceManager.GetString("Bangladesh", resourceCulture);
			}
		}
		
		internal static string Barbados {
			get {
				return ResourceManager.GetString("Barbados", resourceCulture);
			}
		}
		
		internal static string Belarus {
			get {
				return ResourceManager.GetString("Belarus", resourceCulture);
			}
		}
		
		internal static string Belgium {
			get {
				return ResourceManager.GetString("Belgium", resourceCulture);
			}
		}
		
		internal static string Belize {
			get {
				return ResourceManager.GetString("Belize", resourceCulture);
			}
		}
		
		internal static string Benin {
			get {
				return ResourceManager.GetString("Benin", resourceCulture);
			}
		}
		
		internal static string Bermuda {
			get {
				return ResourceManager.GetString("Bermuda", resourceCulture);
			}
		}
		
		internal static string Bhutan {
			get {
				return ResourceManager.GetString("Bhutan", resourceCulture);
			}
		}
		
		internal static string Bolivia {
			get {
				return ResourceManager.GetString("Bolivia", resourceCulture);
			}
		}
		
		internal static string BosniaAndHerzegovina {
			get {
				return ResourceManager.GetString("BosniaAndHerzegovina", resourceCulture);
			}
		}
		
		internal static string Botswana {
			get {
				return ResourceManager.GetString("Botswana", resourceCulture);
			}
		}
		
		internal static string Brazil {
			get {
				return ResourceManager.GetString("Brazil", resourceCulture);
			}
		}
		
		internal static string BritishVirginIslands {
			get {
				return ResourceManager.GetString("BritishVirginIslands", resourceCulture);
			}
		}
		
		internal static string BruneiDarussalam {
			get {
				return ResourceManager.GetString("BruneiDarussalam", resourceCulture);
			}
		}
		
		internal static string Bulgaria {
			get {
				return ResourceManager.GetString("Bulgaria", resourceCulture);
			}
		}
		
		internal static string BurkinaFaso {
			get {
				return ResourceManager.GetString("BurkinaFaso", resourceCulture);
			}
		}
		
		internal static string Burundi {
			get {
				return ResourceManager.GetString("Burundi", resourceCulture);
			}
		}
		
		internal static string Cambodia {
			get {
				return ResourceManager.GetString("Cambodia", resourceCulture);
			}
		}
		
		internal static string Cameroon {
			get {
				return ResourceManager.GetString("Cameroon", resourceCulture);
			}
		}
		
		internal static string Canada {
			get {
				return ResourceManager.GetString("Canada", resourceCulture);
			}
		}
		
		internal static string CapeVerde {
			get {
				return ResourceManager.GetString("CapeVerde", resourceCulture);
			}
		}
		
		internal static string CaymanIslands {
			get {
				return ResourceManager.GetString("CaymanIslands", resourceCulture);
			}
		}
		
		internal static string CentralAfricanRepublic {
			get {
				return ResourceManager.GetString("CentralAfricanRepublic", resourceCulture);
			}
		}
		
		internal static string Chad {
			get {
				return ResourceManager.GetString("Chad", resourceCulture);
			}
		}
		
		internal static string Chile {
			get {
				return ResourceManager.GetString("Chile", resourceCulture);
			}
		}
		
		internal static string China {
			get {
				return ResourceManager.GetString("China", resourceCulture);
			}
		}
		
		internal static string Colombia {
			get {
				return ResourceManager.GetString("Colombia", resourceCulture);
			}
		}
		
		internal static string ComorosIslands {
			get {
				return ResourceManager.GetString("ComorosIslands", resourceCulture);
			}
		}
		
		internal static string Congo {
			get {
				return ResourceManager.GetString("Congo", resourceCulture);
			}
		}
		
		internal static string CookIslands {
			get {
				return ResourceManager.GetString("CookIslands", resourceCulture);
			}
		}
		
		internal static string CostaRica {
			get {
				return ResourceManager.GetString("CostaRica", resourceCulture);
			}
		}
		
		internal static string CoteIvoire {
			get {
				return ResourceManager.GetString("CoteIvoire", resourceCulture);
			}
		}
		
		internal static string Croatia {
			get {
				return ResourceManager.GetString("Croatia", resourceCulture);
			}
		}
		
		internal static string Cuba {
			get {
				return ResourceManager.GetString("Cuba", resourceCulture);
			}
		}
		
		internal static string Cyprus {
			get {
				return ResourceManager.GetString("Cyprus", resourceCulture);
			}
		}
		
		internal static string CzechRepublic {
			get {
				return ResourceManager.GetString("CzechRepublic", resourceCulture);
			}
		}
		
		internal static string DemocraticRepublicOfCongo {
			get {
				return ResourceManager.GetString("DemocraticRepublicOfCongo", resourceCulture);
			}
		}
		
		internal static string Denmark {
			get {
				return ResourceManager.GetString("Denmark", resourceCulture);
			}
		}
		
		internal static string Djibouti {
			get {
				return ResourceManager.GetString("Djibouti", resourceCulture);
			}
		}
		
		internal static string Dominica {
			get {
				return ResourceManager.GetString("Dominica", resourceCulture);
			}
		}
		
		internal static string DominicanRepublic {
			get {
				return ResourceManager.GetString("DominicanRepublic", resourceCulture);
			}
		}
		
		internal static string EastTimor {
			get {
				return ResourceManager.GetString("EastTimor", resourceCulture);
			}
		}
		
		internal static string Ecuador {
			get {
				return ResourceManager.GetString("Ecuador", resourceCulture);
			}
		}
		
		internal static string Egypt {
			get {
				return ResourceManager.GetString("Egypt", resourceCulture);
			}
		}
		
		internal static string ElSalvador {
			get {
				return ResourceManager.GetString("ElSalvador", resourceCulture);
			}
		}
		
		internal static string EquitorialGuinea {
			get {
				return ResourceManager.GetString("EquitorialGuinea", resourceCulture);
			}
		}
		
		internal static string Eritrea {
			get {
				return ResourceManager.GetString("Eritrea", resourceCulture);
			}
		}
		
		internal static string Estonia {
			get {
				return ResourceManager.GetString("Estonia", resourceCulture);
			}
		}
		
		internal static string Ethiopia {
			get {
				return ResourceManager.GetString("Ethiopia", resourceCulture);
			}
		}
		
		internal static string FalklandIslands {
			get {
				return ResourceManager.GetString("FalklandIslands", resourceCulture);
			}
		}
		
		internal static string FaroeIslands {
			get {
				return ResourceManager.GetString("FaroeIslands", resourceCulture);
			}
		}
		
		internal static string FederatedStatesOfMicronesia {
			get {
				return ResourceManager.GetString("FederatedStatesOfMicronesia", resourceCulture);
			}
		}
		
		internal static string Fiji {
			get {
				return ResourceManager.GetString("Fiji", resourceCulture);
			}
		}
		
		internal static string Finland {
			get {
				return ResourceManager.GetString("Finland", resourceCulture);
			}
		}
		
		internal static string France {
			get {
				return ResourceManager.GetString("France", resourceCulture);
			}
		}
		
		internal static string FrenchGuiana {
			get {
				return ResourceManager.GetString("FrenchGuiana", resourceCulture);
			}
		}
		
		internal static string Gabon {
			get {
				return ResourceManager.GetString("Gabon", resourceCulture);
			}
		}
		
		internal static string Gambia {
			get {
				return ResourceManager.GetString("Gambia", resourceCulture);
			}
		}
		
		internal static string Germany {
			get {
				return ResourceManager.GetString("Germany", resourceCulture);
			}
		}
		
		internal static string Ghana {
			get {
				return ResourceManager.GetString("Ghana", resourceCulture);
			}
		}
		
		internal static string Gibraltar {
			get {
				return ResourceManager.GetString("Gibraltar", resourceCulture);
			}
		}
		
		internal static string Greece {
			get {
				return ResourceManager.GetString("Greece", resourceCulture);
			}
		}
		
		internal static string Greenland {
			get {
				return ResourceManager.GetString("Greenland", resourceCulture);
			}
		}
		
		internal static string Grenada {
			get {
				return ResourceManager.GetString("Grenada", resourceCulture);
			}
		}
		
		internal static string Guadeloupe {
			get {
				return ResourceManager.GetString("Guadeloupe", resourceCulture);
			}
		}
		
		internal static string Guam {
			get {
				return ResourceManager.GetString("Guam", resourceCulture);
			}
		}
		
		internal static string Guatemala {
			get {
				return ResourceManager.GetString("Guatemala", resourceCulture);
			}
		}
		
		internal static string Guinea {
			get {
				return ResourceManager.GetString("Guinea", resourceCulture);
			}
		}
		
		internal static string GuineaBissau {
			get {
				return ResourceManager.GetString("GuineaBissau", resourceCulture);
			}
		}
		
		internal static string Guyana {
			get {
				return ResourceManager.GetString("Guyana", resourceCulture);
			}
		}
		
		internal static string Haiti {
			get {
				return ResourceManager.GetString("Haiti", resourceCulture);
			}
		}
		
		internal static string HolySee {
			get {
				return ResourceManager.GetString("HolySee", resourceCulture);
			}
		}
		
		internal static string Honduras {
			get {
				return ResourceManager.GetString("Honduras", resourceCulture);
			}
		}
		
		internal static string HongKong {
			get {
				return ResourceManager.GetString("HongKong", resourceCulture);
			}
		}
		
		internal static string Hungary {
			get {
				return ResourceManager.GetString("Hungary", resourceCulture);
			}
		}
		
		internal static string Iceland {
			get {
				return ResourceManager.GetString("Iceland", resourceCulture);
			}
		}
		
		internal static string India {
			get {
				return ResourceManager.GetString("India", resourceCulture);
			}
		}
		
		internal static string Indonesia {
			get {
				return ResourceManager.GetString("Indonesia", resourceCulture);
			}
		}
		
		internal static string Iran {
			get {
				return ResourceManager.GetString("Iran", resourceCulture);
			}
		}
		
		internal static string Iraq {
			get {
				return ResourceManager.GetString("Iraq", resourceCulture);
			}
		}
		
		internal static string Ireland {
			get {
				return ResourceManager.GetString("Ireland", resourceCulture);
			}
		}
		
		internal static string Israel {
			get {
				return ResourceManager.GetString("Israel", resourceCulture);
			}
		}
		
		internal static string Italy {
			get {
				return ResourceManager.GetString("Italy", resourceCulture);
			}
		}
		
		internal static string Jamaica {
			get {
				return ResourceManager.GetString("Jamaica", resourceCulture);
			}
		}
		
		internal static string Japan {
			get {
				return ResourceManager.GetString("Japan", resourceCulture);
			}
		}
		
		internal static string Jordan {
			get {
				return ResourceManager.GetString("Jordan", resourceCulture);
			}
		}
		
		internal static string Kazakhstan {
			get {
				return ResourceManager.GetString("Kazakhstan", resourceCulture);
			}
		}
		
		internal static string Kenya {
			get {
				return ResourceManager.GetString("Kenya", resourceCulture);
			}
		}
		
		internal static string Kiribati {
			get {
				return ResourceManager.GetString("Kiribati", resourceCulture);
			}
		}
		
		internal static string Korea {
			get {
				return ResourceManager.GetString("Korea", resourceCulture);
			}
		}
		
		internal static string Kuwait {
			get {
				return ResourceManager.GetString("Kuwait", resourceCulture);
			}
		}
		
		internal static string Kyrgyzstan {
			get {
				return ResourceManager.GetString("Kyrgyzstan", resourceCulture);
			}
		}
		
		internal static string Laos {
			get {
				return ResourceManager.GetString("Laos", resourceCulture);
			}
		}
		
		internal static string Latvia {
			get {
				return ResourceManager.GetString("Latvia", resourceCulture);
			}
		}
		
		internal static string Lebanon {
			get {
				return ResourceManager.GetString("Lebanon", resourceCulture);
			}
		}
		
		internal static string Lesotho {
			get {
				return ResourceManager.GetString("Lesotho", resourceCulture);
			}
		}
		
		internal static string Liberia {
			get {
				return ResourceManager.GetString("Liberia", resourceCulture);
			}
		}
		
		internal static string Libya {
			get {
				return ResourceManager.GetString("Libya", resourceCulture);
			}
		}
		
		internal static string Liechtenstein {
			get {
				return ResourceManager.GetString("Liechtenstein", resourceCulture);
			}
		}
		
		internal static string Lithuania {
			get {
				return ResourceManager.GetString("Lithuania", resourceCulture);
			}
		}
		
		internal static string Luxembourg {
			get {
				return ResourceManager.GetString("Luxembourg", resourceCulture);
			}
		}
		
		internal static string Macau {
			get {
				return ResourceManager.GetString("Macau", resourceCulture);
			}
		}
		
		internal static string Macedonia {
			get {
				return ResourceManager.GetString("Macedonia", resourceCulture);
			}
		}
		
		internal static string Madagascar {
			get {
				return ResourceManager.GetString("Madagascar", resourceCulture);
			}
		}
		
		internal static string Malawi {
			get {
				return ResourceManager.GetString("Malawi", resourceCulture);
			}
		}
		
		internal static string Malaysia {
			get {
				return ResourceManager.GetString("Malaysia", resourceCulture);
			}
		}
		
		internal static string Maldives {
			get {
				return ResourceManager.GetString("Maldives", resourceCulture);
			}
		}
		
		internal static string Mali {
			get {
				return ResourceManager.GetString("Mali", resourceCulture);
			}
		}
		
		internal static string Malta {
			get {
				return ResourceManager.GetString("Malta", resourceCulture);
			}
		}
		
		internal static string MarshallIslands {
			get {
				return ResourceManager.GetString("MarshallIslands", resourceCulture);
			}
		}
		
		internal static string Martinique {
			get {
				return ResourceManager.GetString("Martinique", resourceCulture);
			}
		}
		
		internal static string Mauritania {
			get {
				return ResourceManager.GetString("Mauritania", resourceCulture);
			}
		}
		
		internal static string Mauritius {
			get {
				return ResourceManager.GetString("Mauritius", resourceCulture);
			}
		}
		
		internal static string Mayotte {
			get {
				return ResourceManager.GetString("Mayotte", resourceCulture);
			}
		}
		
		internal static string Mexico {
			get {
				return ResourceManager.GetString("Mexico", resourceCulture);
			}
		}
		
		internal static string Moldova {
			get {
				return ResourceManager.GetString("Moldova", resourceCulture);
			}
		}
		
		internal static string Monaco {
			get {
				return ResourceManager.GetString("Monaco", resourceCulture);
			}
		}
		
		internal static string Mongolia {
			get {
				return ResourceManager.GetString("Mongolia", resourceCulture);
			}
		}
		
		internal static string Monserrat {
			get {
				return ResourceManager.GetString("Monserrat", resourceCulture);
			}
		}
		
		internal static string Montenegro {
			get {
				return ResourceManager.GetString("Montenegro", resourceCulture);
			}
		}
		
		internal static string Morocco {
			get {
				return ResourceManager.GetString("Morocco", resourceCulture);
			}
		}
		
		internal static string Mozambique {
			get {
				return ResourceManager.GetString("Mozambique", resourceCulture);
			}
		}
		
		internal static string Myanmar {
			get {
				return ResourceManager.GetString("Myanmar", resourceCulture);
			}
		}
		
		internal static string Namibia {
			get {
				return ResourceManager.GetString("Namibia", resourceCulture);
			}
		}
		
		internal static string Nauru {
			get {
				return ResourceManager.GetString("Nauru", resourceCulture);
			}
		}
		
		internal static string Nepal {
			get {
				return ResourceManager.GetString("Nepal", resourceCulture);
			}
		}
		
		internal static string NetherlandsAntilles {
			get {
				return ResourceManager.GetString("NetherlandsAntilles", resourceCulture);
			}
		}
		
		internal static string NewCaledonia {
			get {
				return ResourceManager.GetString("NewCaledonia", resourceCulture);
			}
		}
		
		internal static string NewZealand {
			get {
				return ResourceManager.GetString("NewZealand", resourceCulture);
			}
		}
		
		internal static string Nicaragua {
			get {
				return ResourceManager.GetString("Nicaragua", resourceCulture);
			}
		}
		
		internal static string Niger {
			get {
				return ResourceManager.GetString("Niger", resourceCulture);
			}
		}
		
		internal static string Nigeria {
			get {
				return ResourceManager.GetString("Nigeria", resourceCulture);
			}
		}
		
		internal static string Niue {
			get {
				return ResourceManager.GetString("Niue", resourceCulture);
			}
		}
		
		internal static string Norway {
			get {
				return ResourceManager.GetString("Norway", resourceCulture);
			}
		}
		
		internal static string Oman {
			get {
				return ResourceManager.GetString("Oman", resourceCulture);
			}
		}
		
		internal static string Pakistan {
			get {
				return ResourceManager.GetString("Pakistan", resourceCulture);
			}
		}
		
		internal static string Palau {
			get {
				return ResourceManager.GetString("Palau", resourceCulture);
			}
		}
		
		internal static string Panama {
			get {
				return ResourceManager.GetString("Panama", resourceCulture);
			}
		}
		
		internal static string PapuaNewGuinea {
			get {
				return ResourceManager.GetString("PapuaNewGuinea", resourceCulture);
			}
		}
		
		internal static string Paraguay {
			get {
				return ResourceManager.GetString("Paraguay", resourceCulture);
			}
		}
		
		internal static string Peru {
			get {
				return ResourceManager.GetString("Peru", resourceCulture);
			}
		}
		
		internal static string Philippines {
			get {
				return ResourceManager.GetString("Philippines", resourceCulture);
			}
		}
		
		internal static string PitcairnIslands {
			get {
				return ResourceManager.GetString("PitcairnIslands", resourceCulture);
			}
		}
		
		internal static string Poland {
			get {
				return ResourceManager.GetString("Poland", resourceCulture);
			}
		}
		
		internal static string Portugal {
			get {
				return ResourceManager.GetString("Portugal", resourceCulture);
			}
		}
		
		internal static string PuertoRico {
			get {
				return ResourceManager.GetString("PuertoRico", resourceCulture);
			}
		}
		
		internal static string Qatar {
			get {
				return ResourceManager.GetString("Qatar", resourceCulture);
			}
		}
		
		internal static string RepublicOfGeorgia {
			get {
				return ResourceManager.GetString("RepublicOfGeorgia", resourceCulture);
			}
		}
		
		internal static string RepublicOfKorea {
			get {
				return ResourceManager.GetString("RepublicOfKorea", resourceCulture);
			}
		}
		
		internal static string RepublicOfSingapore {
			get {
				return ResourceManager.GetString("RepublicOfSingapore", resourceCulture);
			}
		}
		
		internal static string Reunion {
			get {
				return ResourceManager.GetString("Reunion", resourceCulture);
			}
		}
		
		internal static string Romania {
			get {
				return ResourceManager.GetString("Romania", resourceCulture);
			}
		}
		
		internal static string Russia {
			get {
				return ResourceManager.GetString("Russia", resourceCulture);
			}
		}
		
		internal static string Rwanda {
			get {
				return ResourceManager.GetString("Rwanda", resourceCulture);
			}
		}
		
		internal static string SaintHelena {
			get {
				return ResourceManager.GetString("SaintHelena", resourceCulture);
			}
		}
		
		internal static string SaintKittsAndNevis {
			get {
				return ResourceManager.GetString("SaintKittsAndNevis", resourceCulture);
			}
		}
		
		internal static string SaintLucia {
			get {
				return ResourceManager.GetString("SaintLucia", resourceCulture);
			}
		}
		
		internal static string SaintPierreAndMiquelon {
			get {
				return ResourceManager.GetString("SaintPierreAndMiquelon", resourceCulture);
			}
		}
		
		internal static string SaintVincentAndTheGrenadines {
			get {
				return ResourceManager.GetString("SaintVincentAndTheGrenadines", resourceCulture);
			}
		}
		
		internal static string Samoa {
			get {
				return ResourceManager.GetString("Samoa", resourceCulture);
			}
		}
		
		internal static string SanMarino {
			get {
				return ResourceManager.GetString("SanMarino", resourceCulture);
			}
		}
		
		internal static string SaoTomeAndPrincipe {
			get {
				return ResourceManager.GetString("SaoTomeAndPrincipe", resourceCulture);
			}
		}
		
		internal static string SaudiArabia {
			get {
				return ResourceManager.GetString("SaudiArabia", resourceCulture);
			}
		}
		
		internal static string Senegal {
			get {
				return ResourceManager.GetString("Senegal", resourceCulture);
			}
		}
		
		internal static string Seychelles {
			get {
				return ResourceManager.GetString("Seychelles", resourceCulture);
			}
		}
		
		internal static string SierraLeone {
			get {
				return ResourceManager.GetString("SierraLeone", resourceCulture);
			}
		}
		
		internal static string Slovakia {
			get {
				return ResourceManager.GetString("Slovakia", resourceCulture);
			}
		}
		
		internal static string Slovenia {
			get {
				return ResourceManager.GetString("Slovenia", resourceCulture);
			}
		}
		
		internal static string SolomonIslands {
			get {
				return ResourceManager.GetString("SolomonIslands", resourceCulture);
			}
		}
		
		internal static string Somalia {
			get {
				return ResourceManager.GetString("Somalia", resourceCulture);
			}
		}
		
		internal static string SouthAfrica {
			get {
				return ResourceManager.GetString("SouthAfrica", resourceCulture);
			}
		}
		
		internal static string Spain {
			get {
				return ResourceManager.GetString("Spain", resourceCulture);
			}
		}
		
		internal static string SriLanka {
			get {
				return ResourceManager.GetString("SriLanka", resourceCulture);
			}
		}
		
		internal static string Sudan {
			get {
				return ResourceManager.GetString("Sudan", resourceCulture);
			}
		}
		
		internal static string Surivalue {
			get {
				return ResourceManager.GetString("Surivalue", resourceCulture);
			}
		}
		
		internal static string Swaziland {
			get {
				return ResourceManager.GetString("Swaziland", resourceCulture);
			}
		}
		
		internal static string Sweden {
			get {
				return ResourceManager.GetString("Sweden", resourceCulture);
			}
		}
		
		internal static string Switzerland {
			get {
				return ResourceManager.GetString("Switzerland", resourceCulture);
			}
		}
		
		internal static string Syria {
			get {
				return ResourceManager.GetString("Syria", resourceCulture);
			}
		}
		
		internal static string Tahiti {
			get {
				return ResourceManager.GetString("Tahiti", resourceCulture);
			}
		}
		
		internal static string Taiwan {
			get {
				return ResourceManager.GetString("Taiwan", resourceCulture);
			}
		}
		
		internal static string Tajikistan {
			get {
				return ResourceManager.GetString("Tajikistan", resourceCulture);
			}
		}
		
		internal static string Tanzania {
			get {
				return ResourceManager.GetString("Tanzania", resourceCulture);
			}
		}
		
		internal static string Thailand {
			get {
				return ResourceManager.GetString("Thailand", resourceCulture);
			}
		}
		
		internal static string TheNetherlands {
			get {
				return ResourceManager.GetString("TheNetherlands", resourceCulture);
			}
		}
		
		internal static string Togo {
			get {
				return ResourceManager.GetString("Togo", resourceCulture);
			}
		}
		
		internal static string Tonga {
			get {
				return ResourceManager.GetString("Tonga", resourceCulture);
			}
		}
		
		internal static string TrinidadAndTobago {
			get {
				return ResourceManager.GetString("TrinidadAndTobago", resourceCulture);
			}
		}
		
		internal static string TristanDaCunha {
			get {
				return ResourceManager.GetString("TristanDaCunha", resourceCulture);
			}
		}
		
		internal static string Tunisia {
			get {
				return ResourceManager.GetString("Tunisia", resourceCulture);
			}
		}
		
		internal static string Turkey {
			get {
				return ResourceManager.GetString("Turkey", resourceCulture);
			}
		}
		
		internal static string Turkmenistan {
			get {
				return ResourceManager.GetString("Turkmenistan", resourceCulture);
			}
		}
		
		internal static string TurksAndCaicosIslands {
			get {
				return ResourceManager.GetString("TurksAndCaicosIslands", resourceCulture);
			}
		}
		
		internal static string Tuvalu {
			get {
				return ResourceManager.GetString("Tuvalu", resourceCulture);
			}
		}
		
		internal static string Uganda {
			get {
				return ResourceManager.GetString("Uganda", resourceCulture);
			}
		}
		
		internal static string Ukraine {
			get {
				return ResourceManager.GetString("Ukraine", resourceCulture);
			}
		}
		
		internal static string UnitedArabEmirates {
			get {
				return ResourceManager.GetString("UnitedArabEmirates", resourceCulture);
			}
		}
		
		internal static string UnitedKingdom {
			get {
				return ResourceManager.GetString("UnitedKingdom", resourceCulture);
			}
		}
		
		internal static string UnitedStates {
			get {
				return ResourceManager.GetString("UnitedStates", resourceCulture);
			}
		}
		
		internal static string Uruguay {
			get {
				return ResourceManager.GetString("Uruguay", resourceCulture);
			}
		}
		
		internal static string Uzbekistan {
			get {
				return ResourceManager.GetString("Uzbekistan", resourceCulture);
			}
		}
		
		internal static string Vanuatu {
			get {
				return ResourceManager.GetString("Vanuatu", resourceCulture);
			}
		}
		
		internal static string Venezuela {
			get {
				return ResourceManager.GetString("Venezuela", resourceCulture);
			}
		}
		
		internal static string Vietnam {
			get {
				return ResourceManager.GetString("Vietnam", resourceCulture);
			}
		}
		
		internal static string VirginIslands {
			get {
				return ResourceManager.GetString("VirginIslands", resourceCulture);
			}
		}
		
		internal static string WallisAndFutuna {
			get {
				return ResourceManager.GetString("WallisAndFutuna", resourceCulture);
			}
		}
		
		internal static string Yemen {
			get {
				return ResourceManager.GetString("Yemen", resourceCulture);
			}
		}
		
		internal static string Serbia {
			get {
				return ResourceManager.GetString("Serbia", resourceCulture);
			}
		}
		
		internal static string Zambia {
			get {
				return ResourceManager.GetString("Zambia", resourceCulture);
			}
		}
		
		internal static string Zimbabwe {
			get {
				return ResourceManager.GetString("Zimbabwe", resourceCulture);
			}
		}
	}
}
