/*
 * Defines a fixed list of countries and territories as enum members, each numbered by its position
 * in the list starting at zero. Members whose display form differs from the member name carry a
 * System.ComponentModel Description attribute with that text, for example "United States" for
 * UnitedStates. The remaining members have only their name. No member sets an explicit value, so
 * inserting, removing or reordering members shifts the number of every member after that point.
 */
using System.Xml.Serialization;
using System.ComponentModel;

namespace Elvizo.IXNEDEX.PlugIn.GAV.GlobalAddressValidation
{
    /// <summary>
    /// Country name format
    /// </summary>
    public enum CountryNameFormatType
    {
        /// <summary>
        /// GuineaBissau is the first member and has no explicit value, so it is 0. That also makes
        /// it the default of any uninitialized CountryNameFormatType field or variable. Peru
        /// follows as 1 and Bahrain as 2.
        /// </summary>
        [Description("Guinea Bissau")]
        GuineaBissau,
        Peru,
        Bahrain,
        [Description("Turks And Caicos Islands")]
        TurksAndCaicosIslands,
        Uganda,
        [Description("United States")]
        UnitedStates,
        Georgia,
        Albania,
        Italy,
        Chile,
        Netherlands,
        Lithuania,
        Vanuatu,
        [Description("Czech Republic")]
        CzechRepublic,
        Israel,
        Grenada,
        Dominica,
        Lebanon,
        Fiji,
        Austria,
        Angola,
        [Description("St Helena,Asc & Tristan Da Cunha")]
        TristanDaCunha,
        Bulgaria,
        Gabon,
        India,
        Martinique,
        Tajikistan,
        Ecuador,
        [Description("Falkland Islands (Malvinas)")]
        FalklandIslands,
        Anguilla,
        [Description("New Zealand")]
        NewZealand,
        Nicaragua,
        Estonia,
        [Description("Wallis And Futuna")]
        WallisAndFutuna,
        Eritrea,
        Luxembourg,
        Egypt,
        Pakistan,
        Reunion,
        [Description("Bolivia, Plurinational State Of")]
        Bolivia,
        [Description("Brunei Darussalam")]
        BruneiDarussalam,
        Malaysia,
        Guadeloupe,
        [Description("Saint Vincent And The Grenadines")]
        SaintVincentAndTheGrenadines,
        Armenia,
        [Description("Congo, The Dem Rep Of The")]
        DemRepOfCongo,
        Congo,
        France,
        Palau,
        Uruguay,
        Guyana,
        Cambodia,
        [Description("Syrian Arab Republic")]
        Syrian,
        Somalia,
        Paraguay,
        [Description("Moldova, Republic Of")]
        Moldova,
        Macau,
        Gambia,
        Oman,
        [Description("French Guiana")]
        FrenchGuiana,
        Mexico,
        [Description("Taiwan, Province Of China")]
        Taiwan,
        [Description("Solomon Islands")]
        SolomonIslands,
        Lesotho,
        [Description("Antigua And Barbuda")]
        AntiguaAndBarbuda,
        [Description("Korea, Republic Of")]
        RepublicOfKorea,
        Algeria,
        Botswana,
        Greece,
        [Description("American Somoa")]
        AmericanSomoa,
        [Description("Cook Islands")]
        CookIslands,
        [Description("Saint Pierre And Miquelon")]
        SaintPierreAndMiquelon,
        Bahamas,
        ElSalvador,
        Japan,
        Morocco,
        Germany,
        Latvia,
        Guinea,
        Poland,
        Spain,
        [Description("Trinidad And Tobago")]
        TrinidadAndTobago,
        Samoa,
        Nauru,
        Benin,
        Romania,
        Ukraine,
        Chad,
        Turkey,
        Uzbekistan,
        Singapore,
        Madagascar,
        Switzerland,
        [Description("Dominican Republic")]
        DominicanRepublic,
        Serbia,
        Afghanistan,
        [Description("Papua New Guinea")]
        PapuaNewGuinea,
        Argentina,
        [Description("Libyan Arab Jamahiriya")]
        Libya,
        Colombia,
        Nepal,
        Gibraltar,
        Mauritania,
        Djibouti,
        Bangladesh,
        Maldives,
        Hungary,
        Greenland,
        Tuvalu,
        [Description("Saudi Arabia")]
        SaudiArabia,
        [Description("San Marino")]
        SanMarino,
        Seychelles,
        Sudan,
        [Description("Saint Kitts And Nevis")]
        SaintKittsAndNevis,
        Malawi,
        [Description("Saint Lucia")]
        SaintLucia,
        Denmark,
        [Description("Cayman Islands")]
        CaymanIslands,
        Kuwait,
        Nigeria,
        Cyprus,
        [Description("Viet Nam")]
        Vietnam,
        Haiti,
        Kazakhstan,
        Brazil,
        Myanmar,
        Bhutan,
        [Description("Macedonia, Fmr Yugoslav Rep Of")]
        Macedonia,
        /// <summary>
        /// The member name Laos is a short form, while its Description holds the full "Lao People's
        /// Democratic Republic" text with a plain ASCII apostrophe.
        /// </summary>
        [Description("Lao People's Democratic Republic")]
        Laos,
        Kyrgyzstan,
        Mali,
        Turkmenistan,
        SriLanka,
        Burundi,
        [Description("Micronesia, Federated States Of")]
        Micronesia,
        [Description("South Africa")]
        SouthAfrica,
        Azerbaijan,
        [Description("Russian Federation")]
        Russia,
        Niger,
        Togo,
        Mauritius,
        Cuba,
        [Description("Sao Tome And Principe")]
        SaoTomeAndPrincipe,
        [Description("Central African Republic")]
        CentralAfricanRepublic,
        Swaziland,
        Aruba,
        [Description("Equitorial Guinea")]
        EquitorialGuinea,
        Bermuda,
        Yemen,
        Jordan,
        [Description("Marshall Islands")]
        MarshallIslands,
        Philippines,
        [Description("Burkina Faso")]
        BurkinaFaso,
        Niue,
        [Description("Virgin Islands, British")]
        BritishVirginIslands,
        Montserrat,
        Norway,
        [Description("United Arab Emirates")]
        UnitedArabEmirates,
        Slovenia,
        Mongolia,
        Rwanda,
        Monaco,
        Mayotte,
        Tonga,
        [Description("United Kingdom")]
        UnitedKingdom,
        Liechtenstein,
        [Description("Korea, Dem People’s Rep Of")]
        Korea,
        Honduras,
        Finland,
        [Description("New Caledonia")]
        NewCaledonia,
        Guatemala,
        Thailand,
        Kiribati,
        Senegal,
        Suriname,
        Croatia,
        [Description("Sierra Leone")]
        SierraLeone,
        Pitcairn,
        Liberia,
        [Description("Cape Verde")]
        CapeVerde,
        Zambia,
        [Description("Tanzania, United Republic Of")]
        Tanzania,
        Malta,
        Panama,
        Australia,
        Indonesia,
        Andorra,
        Iraq,
        Sweden,
        Ireland,
        [Description("Iran, Islamic Republic Of")]
        Iran,
        Guam,
        Barbados,
        [Description("Venezuela, Bolivarian Rep Of")]
        Venezuela,
        [Description("Comoros Islands")]
        ComorosIslands,
        [Description("Bosnia And Herzegovina")]
        BosniaAndHerzegovina,
        Iceland,
        [Description("Hong Kong")]
        HongKong,
        Belarus,
        Jamaica,
        Belgium,
        China,
        [Description("Costa Rica")]
        CostaRica,
        Ghana,
        Canada,
        [Description("Cote D'Ivoire")]
        CoteIvoire,
        [Description("Holy See (Vatican City State)")]
        HolySee,
        Tunisia,
        Qatar,
        Slovakia,
        Kenya,
        Mozambique,
        Cameroon,
        [Description("Virgin Islands, U.S.")]
        VirginIslands,
        Ethiopia,
        Portugal,
        [Description("Puerto Rico")]
        PuertoRico,
        Namibia,
        [Description("Faroe Islands")]
        FaroeIslands,
        Belize,
        Zimbabwe,
        Montenegro,
        [Description("Aland Islands")]
        AlandIslands,
        Antarctica,
        [Description("Bonaire, St Eustatius And Saba")]
        Bonaire,
        [Description("British Indian Ocean Territory")]
        BritishIndian,
        [Description("Christmas Island")]
        ChristmasIsland,
        [Description("Cocos (Keeling) Islands")]
        CocosIslands,
        Curacao,
        [Description("French Southern Territories")]
        FrenchSouthernTerritories,
        Guernsey,
        [Description("Heard Island & Mcdonald Islands")]
        HeardIslandMcdonaldIslands,
        [Description("Isle Of Man")]
        IsleOfMan,
        [Description("Norfolk Island")]
        NorfolkIsland,
        [Description("Northern Mariana Islands")]
        NorthernMarianaIslands,
        [Description("Palestinian Territory")]
        PalestinianTerritory,
        [Description("Sint Maarten (Dutch Part)")]
        SintMaarten,
        /// <summary>
        /// Several Descriptions are abbreviated, such as "S Georgia And The S Sandwich Isl" and
        /// "United States Minor Outlying Isl". Any lookup by text must use these shortened forms.
        /// </summary>
        [Description("S Georgia And The S Sandwich Isl")]
        SGeorgiaAndSSandwichIsl,
        [Description("Svalbard And Jan Mayen")]
        SvalbardAndJanMayen,
        [Description("Timor-Leste")]
        TimorLeste,
        Tokelau,
        [Description("United States Minor Outlying Isl")]
        USMinorOutlyingIslands,
        [Description("Western Sahara")]
        WesternSahara,
        [Description("Bouvet Island")]
        BouvetIsland,
        [Description("Saint Barthelemy")]
        SaintBarthelemy,
        /// <summary>
        /// SaintMartin, the French part, is a different member from SintMaarten, the Dutch part,
        /// above. A member added after this one takes the next integer and leaves every existing
        /// value unchanged.
        /// </summary>
        [Description("Saint Martin (French Part)")]
        SaintMartin,
    }
}
