/*
 * Defines the set of selectable countries as enum members, each tagged with two attributes.
 * EnumValueData carries a display name, the two-letter ISO code and the numeric calling code.
 * Description repeats the same display text for code that reads System.ComponentModel
 * descriptions. No member has an explicit value, so each one's integer is its position in the
 * list: IN comes first as 0, and the rest follow alphabetically from AD as 1. The country data
 * lives only in attribute metadata, so readers must look it up per member. Several members share a
 * calling code, so a calling code alone cannot select one member.
 */
using System.ComponentModel;

namespace ObroZa.Shared.Enums
{
    using ObroZa.Shared.Enums.Extensions;

    /// <summary>
    /// There are no explicit values and the underlying type is int, so the 241 members are numbered
    /// 0 to 240 in declaration order. Inserting, removing or reordering a member shifts the number
    /// of every member after it. That changes what any integer already stored or sent for a country
    /// means. default(ECountryCodes) is IN because IN sits at 0, so an unset field of this type
    /// reads as IN rather than as "no country". The integer is a position, not a calling code:
    /// (int)ECountryCodes.IN is 0, not 91, and casting 376 gives an undefined value rather than AD.
    /// </summary>
    public enum ECountryCodes
    {

        /// <summary>
        /// IN is declared ahead of the alphabetical run, which makes it value 0 and the enum's
        /// default. Name and Description hold the same text, built as "+", the calling code, " (",
        /// the ISO code and ")". Here CallingCode 91 and TwoLetterIsoCode "IN" give "+91 (IN)". The
        /// two strings are separate literals, so editing one without the other makes
        /// Description-based and EnumValueData-based display disagree.
        /// </summary>
        [EnumValueData(Name = "+91 (IN)", TwoLetterIsoCode = "IN", CallingCode = 91)]
        [Description("+91 (IN)")]
        IN,
        /// <summary>
        /// The alphabetical sequence starts here at value 1. AE is 2, AF is 3 and AG is 4, each one
        /// more than the member before it.
        /// </summary>
        [EnumValueData(Name = "+376 (AD)", TwoLetterIsoCode = "AD", CallingCode = 376)]
        [Description("+376 (AD)")]
        AD,
        [EnumValueData(Name = "+971 (AE)", TwoLetterIsoCode = "AE", CallingCode = 971)]
        [Description("+971 (AE)")]
        AE,
        [EnumValueData(Name = "+93 (AF)", TwoLetterIsoCode = "AF", CallingCode = 93)]
        [Description("+93 (AF)")]
        AF,
        /// <summary>
        /// CallingCode 1 is first used here. AI, AS, BB, BM, BS, CA, DM, DO, GD, GU, JM, KN, KY,
        /// LC, MP, MS, PR, TC, TT, UM, US, VC, VG and VI use it too, making 25 members with that
        /// code. Looking a member up by calling code 1 therefore matches all of them, and only
        /// TwoLetterIsoCode or the member name tells them apart.
        /// </summary>
        [EnumValueData(Name = "+1 (AG)", TwoLetterIsoCode = "AG", CallingCode = 1)]
        [Description("+1 (AG)")]
        AG,
        /// <summary>
        /// This member shares CallingCode 1 with AG and the other +1 entries. Its display text
        /// differs from theirs only in the ISO code inside the parentheses.
        /// </summary>
        [EnumValueData(Name = "+1 (AI)", TwoLetterIsoCode = "AI", CallingCode = 1)]
        [Description("+1 (AI)")]
        AI,
        [EnumValueData(Name = "+355 (AL)", TwoLetterIsoCode = "AL", CallingCode = 355)]
        [Description("+355 (AL)")]
        AL,
        [EnumValueData(Name = "+374 (AM)", TwoLetterIsoCode = "AM", CallingCode = 374)]
        [Description("+374 (AM)")]
        AM,
        [EnumValueData(Name = "+599 (AN)", TwoLetterIsoCode = "AN", CallingCode = 599)]
        [Description("+599 (AN)")]
        AN,
        [EnumValueData(Name = "+244 (AO)", TwoLetterIsoCode = "AO", CallingCode = 244)]
        [Description("+244 (AO)")]
        AO,
        /// <summary>
        /// CallingCode 672 is shared with HM and NF. A search on 672 returns three members, and
        /// which one comes first depends on the order the search walks the enum.
        /// </summary>
        [EnumValueData(Name = "+672 (AQ)", TwoLetterIsoCode = "AQ", CallingCode = 672)]
        [Description("+672 (AQ)")]
        AQ,
        [EnumValueData(Name = "+54 (AR)", TwoLetterIsoCode = "AR", CallingCode = 54)]
        [Description("+54 (AR)")]
        AR,
        [EnumValueData(Name = "+1 (AS)", TwoLetterIsoCode = "AS", CallingCode = 1)]
        [Description("+1 (AS)")]
        AS,
        [EnumValueData(Name = "+43 (AT)", TwoLetterIsoCode = "AT", CallingCode = 43)]
        [Description("+43 (AT)")]
        AT,
        /// <summary>
        /// CallingCode 61 is shared with CC and CX. Their display strings differ only in the ISO
        /// part: "+61 (AU)", "+61 (CC)" and "+61 (CX)".
        /// </summary>
        [EnumValueData(Name = "+61 (AU)", TwoLetterIsoCode = "AU", CallingCode = 61)]
        [Description("+61 (AU)")]
        AU,
        [EnumValueData(Name = "+297 (AW)", TwoLetterIsoCode = "AW", CallingCode = 297)]
        [Description("+297 (AW)")]
        AW,
        [EnumValueData(Name = "+994 (AZ)", TwoLetterIsoCode = "AZ", CallingCode = 994)]
        [Description("+994 (AZ)")]
        AZ,
        [EnumValueData(Name = "+387 (BA)", TwoLetterIsoCode = "BA", CallingCode = 387)]
        [Description("+387 (BA)")]
        BA,
        [EnumValueData(Name = "+1 (BB)", TwoLetterIsoCode = "BB", CallingCode = 1)]
        [Description("+1 (BB)")]
        BB,
        [EnumValueData(Name = "+880 (BD)", TwoLetterIsoCode = "BD", CallingCode = 880)]
        [Description("+880 (BD)")]
        BD,
        [EnumValueData(Name = "+32 (BE)", TwoLetterIsoCode = "BE", CallingCode = 32)]
        [Description("+32 (BE)")]
        BE,
        [EnumValueData(Name = "+226 (BF)", TwoLetterIsoCode = "BF", CallingCode = 226)]
        [Description("+226 (BF)")]
        BF,
        [EnumValueData(Name = "+359 (BG)", TwoLetterIsoCode = "BG", CallingCode = 359)]
        [Description("+359 (BG)")]
        BG,
        [EnumValueData(Name = "+973 (BH)", TwoLetterIsoCode = "BH", CallingCode = 973)]
        [Description("+973 (BH)")]
        BH,
        [EnumValueData(Name = "+257 (BI)", TwoLetterIsoCode = "BI", CallingCode = 257)]
        [Description("+257 (BI)")]
        BI,
        [EnumValueData(Name = "+229 (BJ)", TwoLetterIsoCode = "BJ", CallingCode = 229)]
        [Description("+229 (BJ)")]
        BJ,
        [EnumValueData(Name = "+1 (BM)", TwoLetterIsoCode = "BM", CallingCode = 1)]
        [Description("+1 (BM)")]
        BM,
        [EnumValueData(Name = "+673 (BN)", TwoLetterIsoCode = "BN", CallingCode = 673)]
        [Description("+673 (BN)")]
        BN,
        [EnumValueData(Name = "+591 (BO)", TwoLetterIsoCode = "BO", CallingCode = 591)]
        [Description("+591 (BO)")]
        BO,
        [EnumValueData(Name = "+55 (BR)", TwoLetterIsoCode = "BR", CallingCode = 55)]
        [Description("+55 (BR)")]
        BR,
        [EnumValueData(Name = "+1 (BS)", TwoLetterIsoCode = "BS", CallingCode = 1)]
        [Description("+1 (BS)")]
        BS,
        [EnumValueData(Name = "+975 (BT)", TwoLetterIsoCode = "BT", CallingCode = 975)]
        [Description("+975 (BT)")]
        BT,
        /// <summary>
        /// CallingCode 47 is shared with NO and SJ. Any mapping from calling code back to a member
        /// has to resolve this three-way tie.
        /// </summary>
        [EnumValueData(Name = "+47 (BV)", TwoLetterIsoCode = "BV", CallingCode = 47)]
        [Description("+47 (BV)")]
        BV,
        [EnumValueData(Name = "+267 (BW)", TwoLetterIsoCode = "BW", CallingCode = 267)]
        [Description("+267 (BW)")]
        BW,
        [EnumValueData(Name = "+375 (BY)", TwoLetterIsoCode = "BY", CallingCode = 375)]
        [Description("+375 (BY)")]
        BY,
        [EnumValueData(Name = "+501 (BZ)", TwoLetterIsoCode = "BZ", CallingCode = 501)]
        [Description("+501 (BZ)")]
        BZ,
        /// <summary>
        /// CA and US both carry CallingCode 1. A phone number's leading digits cannot choose
        /// between them, and the ISO code is the only distinguishing field.
        /// </summary>
        [EnumValueData(Name = "+1 (CA)", TwoLetterIsoCode = "CA", CallingCode = 1)]
        [Description("+1 (CA)")]
        CA,
        /// <summary>
        /// CC repeats AU's calling code 61. Its position between CA and CD keeps the alphabetical
        /// order that the numbering relies on.
        /// </summary>
        [EnumValueData(Name = "+61 (CC)", TwoLetterIsoCode = "CC", CallingCode = 61)]
        [Description("+61 (CC)")]
        CC,
        [EnumValueData(Name = "+243 (CD)", TwoLetterIsoCode = "CD", CallingCode = 243)]
        [Description("+243 (CD)")]
        CD,
        [EnumValueData(Name = "+236 (CF)", TwoLetterIsoCode = "CF", CallingCode = 236)]
        [Description("+236 (CF)")]
        CF,
        [EnumValueData(Name = "+242 (CG)", TwoLetterIsoCode = "CG", CallingCode = 242)]
        [Description("+242 (CG)")]
        CG,
        [EnumValueData(Name = "+41 (CH)", TwoLetterIsoCode = "CH", CallingCode = 41)]
        [Description("+41 (CH)")]
        CH,
        [EnumValueData(Name = "+225 (CI)", TwoLetterIsoCode = "CI", CallingCode = 225)]
        [Description("+225 (CI)")]
        CI,
        [EnumValueData(Name = "+682 (CK)", TwoLetterIsoCode = "CK", CallingCode = 682)]
        [Description("+682 (CK)")]
        CK,
        [EnumValueData(Name = "+56 (CL)", TwoLetterIsoCode = "CL", CallingCode = 56)]
        [Description("+56 (CL)")]
        CL,
        [EnumValueData(Name = "+237 (CM)", TwoLetterIsoCode = "CM", CallingCode = 237)]
        [Description("+237 (CM)")]
        CM,
        [EnumValueData(Name = "+86 (CN)", TwoLetterIsoCode = "CN", CallingCode = 86)]
        [Description("+86 (CN)")]
        CN,
        [EnumValueData(Name = "+57 (CO)", TwoLetterIsoCode = "CO", CallingCode = 57)]
        [Description("+57 (CO)")]
        CO,
        [EnumValueData(Name = "+506 (CR)", TwoLetterIsoCode = "CR", CallingCode = 506)]
        [Description("+506 (CR)")]
        CR,
        [EnumValueData(Name = "+53 (CU)", TwoLetterIsoCode = "CU", CallingCode = 53)]
        [Description("+53 (CU)")]
        CU,
        [EnumValueData(Name = "+238 (CV)", TwoLetterIsoCode = "CV", CallingCode = 238)]
        [Description("+238 (CV)")]
        CV,
        /// <summary>
        /// CX is the third member with calling code 61, after AU and CC.
        /// </summary>
        [EnumValueData(Name = "+61 (CX)", TwoLetterIsoCode = "CX", CallingCode = 61)]
        [Description("+61 (CX)")]
        CX,
        [EnumValueData(Name = "+357 (CY)", TwoLetterIsoCode = "CY", CallingCode = 357)]
        [Description("+357 (CY)")]
        CY,
        [EnumValueData(Name = "+420 (CZ)", TwoLetterIsoCode = "CZ", CallingCode = 420)]
        [Description("+420 (CZ)")]
        CZ,
        [EnumValueData(Name = "+49 (DE)", TwoLetterIsoCode = "DE", CallingCode = 49)]
        [Description("+49 (DE)")]
        DE,
        [EnumValueData(Name = "+253 (DJ)", TwoLetterIsoCode = "DJ", CallingCode = 253)]
        [Description("+253 (DJ)")]
        DJ,
        [EnumValueData(Name = "+45 (DK)", TwoLetterIsoCode = "DK", CallingCode = 45)]
        [Description("+45 (DK)")]
        DK,
        [EnumValueData(Name = "+1 (DM)", TwoLetterIsoCode = "DM", CallingCode = 1)]
        [Description("+1 (DM)")]
        DM,
        [EnumValueData(Name = "+1 (DO)", TwoLetterIsoCode = "DO", CallingCode = 1)]
        [Description("+1 (DO)")]
        DO,
        [EnumValueData(Name = "+213 (DZ)", TwoLetterIsoCode = "DZ", CallingCode = 213)]
        [Description("+213 (DZ)")]
        DZ,
        [EnumValueData(Name = "+593 (EC)", TwoLetterIsoCode = "EC", CallingCode = 593)]
        [Description("+593 (EC)")]
        EC,
        [EnumValueData(Name = "+372 (EE)", TwoLetterIsoCode = "EE", CallingCode = 372)]
        [Description("+372 (EE)")]
        EE,
        [EnumValueData(Name = "+20 (EG)", TwoLetterIsoCode = "EG", CallingCode = 20)]
        [Description("+20 (EG)")]
        EG,
        /// <summary>
        /// CallingCode 212 is shared with MA. A lookup keyed on the calling code alone finds both
        /// members.
        /// </summary>
        [EnumValueData(Name = "+212 (EH)", TwoLetterIsoCode = "EH", CallingCode = 212)]
        [Description("+212 (EH)")]
        EH,
        [EnumValueData(Name = "+291 (ER)", TwoLetterIsoCode = "ER", CallingCode = 291)]
        [Description("+291 (ER)")]
        ER,
        [EnumValueData(Name = "+34 (ES)", TwoLetterIsoCode = "ES", CallingCode = 34)]
        [Description("+34 (ES)")]
        ES,
        [EnumValueData(Name = "+251 (ET)", TwoLetterIsoCode = "ET", CallingCode = 251)]
        [Description("+251 (ET)")]
        ET,
        [EnumValueData(Name = "+358 (FI)", TwoLetterIsoCode = "FI", CallingCode = 358)]
        [Description("+358 (FI)")]
        FI,
        [EnumValueData(Name = "+679 (FJ)", TwoLetterIsoCode = "FJ", CallingCode = 679)]
        [Description("+679 (FJ)")]
        FJ,
        /// <summary>
        /// CallingCode 500 is shared with GS, so "+500" maps to two members.
        /// </summary>
        [EnumValueData(Name = "+500 (FK)", TwoLetterIsoCode = "FK", CallingCode = 500)]
        [Description("+500 (FK)")]
        FK,
        [EnumValueData(Name = "+691 (FM)", TwoLetterIsoCode = "FM", CallingCode = 691)]
        [Description("+691 (FM)")]
        FM,
        [EnumValueData(Name = "+298 (FO)", TwoLetterIsoCode = "FO", CallingCode = 298)]
        [Description("+298 (FO)")]
        FO,
        [EnumValueData(Name = "+33 (FR)", TwoLetterIsoCode = "FR", CallingCode = 33)]
        [Description("+33 (FR)")]
        FR,
        [EnumValueData(Name = "+241 (GA)", TwoLetterIsoCode = "GA", CallingCode = 241)]
        [Description("+241 (GA)")]
        GA,
        [EnumValueData(Name = "+44 (GB)", TwoLetterIsoCode = "GB", CallingCode = 44)]
        [Description("+44 (GB)")]
        GB,
        [EnumValueData(Name = "+1 (GD)", TwoLetterIsoCode = "GD", CallingCode = 1)]
        [Description("+1 (GD)")]
        GD,
        [EnumValueData(Name = "+995 (GE)", TwoLetterIsoCode = "GE", CallingCode = 995)]
        [Description("+995 (GE)")]
        GE,
        [EnumValueData(Name = "+594 (GF)", TwoLetterIsoCode = "GF", CallingCode = 594)]
        [Description("+594 (GF)")]
        GF,
        [EnumValueData(Name = "+233 (GH)", TwoLetterIsoCode = "GH", CallingCode = 233)]
        [Description("+233 (GH)")]
        GH,
        [EnumValueData(Name = "+350 (GI)", TwoLetterIsoCode = "GI", CallingCode = 350)]
        [Description("+350 (GI)")]
        GI,
        [EnumValueData(Name = "+299 (GL)", TwoLetterIsoCode = "GL", CallingCode = 299)]
        [Description("+299 (GL)")]
        GL,
        [EnumValueData(Name = "+220 (GM)", TwoLetterIsoCode = "GM", CallingCode = 220)]
        [Description("+220 (GM)")]
        GM,
        [EnumValueData(Name = "+224 (GN)", TwoLetterIsoCode = "GN", CallingCode = 224)]
        [Description("+224 (GN)")]
        GN,
        [EnumValueData(Name = "+590 (GP)", TwoLetterIsoCode = "GP", CallingCode = 590)]
        [Description("+590 (GP)")]
        GP,
        [EnumValueData(Name = "+240 (GQ)", TwoLetterIsoCode = "GQ", CallingCode = 240)]
        [Description("+240 (GQ)")]
        GQ,
        [EnumValueData(Name = "+30 (GR)", TwoLetterIsoCode = "GR", CallingCode = 30)]
        [Description("+30 (GR)")]
        GR,
        /// <summary>
        /// GS repeats FK's calling code 500. The ISO code in Name and Description is what separates
        /// the two display strings.
        /// </summary>
        [EnumValueData(Name = "+500 (GS)", TwoLetterIsoCode = "GS", CallingCode = 500)]
        [Description("+500 (GS)")]
        GS,
        [EnumValueData(Name = "+502 (GT)", TwoLetterIsoCode = "GT", CallingCode = 502)]
        [Description("+502 (GT)")]
        GT,
        [EnumValueData(Name = "+1 (GU)", TwoLetterIsoCode = "GU", CallingCode = 1)]
        [Description("+1 (GU)")]
        GU,
        [EnumValueData(Name = "+245 (GW)", TwoLetterIsoCode = "GW", CallingCode = 245)]
        [Description("+245 (GW)")]
        GW,
        [EnumValueData(Name = "+592 (GY)", TwoLetterIsoCode = "GY", CallingCode = 592)]
        [Description("+592 (GY)")]
        GY,
        [EnumValueData(Name = "+852 (HK)", TwoLetterIsoCode = "HK", CallingCode = 852)]
        [Description("+852 (HK)")]
        HK,
        /// <summary>
        /// HM carries the same calling code 672 as AQ and NF.
        /// </summary>
        [EnumValueData(Name = "+672 (HM)", TwoLetterIsoCode = "HM", CallingCode = 672)]
        [Description("+672 (HM)")]
        HM,
        [EnumValueData(Name = "+504 (HN)", TwoLetterIsoCode = "HN", CallingCode = 504)]
        [Description("+504 (HN)")]
        HN,
        [EnumValueData(Name = "+385 (HR)", TwoLetterIsoCode = "HR", CallingCode = 385)]
        [Description("+385 (HR)")]
        HR,
        [EnumValueData(Name = "+509 (HT)", TwoLetterIsoCode = "HT", CallingCode = 509)]
        [Description("+509 (HT)")]
        HT,
        [EnumValueData(Name = "+36 (HU)", TwoLetterIsoCode = "HU", CallingCode = 36)]
        [Description("+36 (HU)")]
        HU,
        [EnumValueData(Name = "+62 (ID)", TwoLetterIsoCode = "ID", CallingCode = 62)]
        [Description("+62 (ID)")]
        ID,
        [EnumValueData(Name = "+353 (IE)", TwoLetterIsoCode = "IE", CallingCode = 353)]
        [Description("+353 (IE)")]
        IE,
        /// <summary>
        /// IL is followed directly by IO. IN, which would sort between them, is the member declared
        /// first, so there is no second IN entry here.
        /// </summary>
        [EnumValueData(Name = "+972 (IL)", TwoLetterIsoCode = "IL", CallingCode = 972)]
        [Description("+972 (IL)")]
        IL,
        /// <summary>
        /// IO resumes the alphabetical run immediately after IL. Its value is one more than IL's,
        /// because IN's slot was taken at the top of the list.
        /// </summary>
        [EnumValueData(Name = "+246 (IO)", TwoLetterIsoCode = "IO", CallingCode = 246)]
        [Description("+246 (IO)")]
        IO,
        [EnumValueData(Name = "+964 (IQ)", TwoLetterIsoCode = "IQ", CallingCode = 964)]
        [Description("+964 (IQ)")]
        IQ,
        [EnumValueData(Name = "+98 (IR)", TwoLetterIsoCode = "IR", CallingCode = 98)]
        [Description("+98 (IR)")]
        IR,
        [EnumValueData(Name = "+354 (IS)", TwoLetterIsoCode = "IS", CallingCode = 354)]
        [Description("+354 (IS)")]
        IS,
        [EnumValueData(Name = "+39 (IT)", TwoLetterIsoCode = "IT", CallingCode = 39)]
        [Description("+39 (IT)")]
        IT,
        [EnumValueData(Name = "+1 (JM)", TwoLetterIsoCode = "JM", CallingCode = 1)]
        [Description("+1 (JM)")]
        JM,
        [EnumValueData(Name = "+962 (JO)", TwoLetterIsoCode = "JO", CallingCode = 962)]
        [Description("+962 (JO)")]
        JO,
        [EnumValueData(Name = "+81 (JP)", TwoLetterIsoCode = "JP", CallingCode = 81)]
        [Description("+81 (JP)")]
        JP,
        [EnumValueData(Name = "+254 (KE)", TwoLetterIsoCode = "KE", CallingCode = 254)]
        [Description("+254 (KE)")]
        KE,
        [EnumValueData(Name = "+996 (KG)", TwoLetterIsoCode = "KG", CallingCode = 996)]
        [Description("+996 (KG)")]
        KG,
        [EnumValueData(Name = "+855 (KH)", TwoLetterIsoCode = "KH", CallingCode = 855)]
        [Description("+855 (KH)")]
        KH,
        [EnumValueData(Name = "+686 (KI)", TwoLetterIsoCode = "KI", CallingCode = 686)]
        [Description("+686 (KI)")]
        KI,
        [EnumValueData(Name = "+269 (KM)", TwoLetterIsoCode = "KM", CallingCode = 269)]
        [Description("+269 (KM)")]
        KM,
        [EnumValueData(Name = "+1 (KN)", TwoLetterIsoCode = "KN", CallingCode = 1)]
        [Description("+1 (KN)")]
        KN,
        [EnumValueData(Name = "+850 (KP)", TwoLetterIsoCode = "KP", CallingCode = 850)]
        [Description("+850 (KP)")]
        KP,
        [EnumValueData(Name = "+82 (KR)", TwoLetterIsoCode = "KR", CallingCode = 82)]
        [Description("+82 (KR)")]
        KR,
        [EnumValueData(Name = "+965 (KW)", TwoLetterIsoCode = "KW", CallingCode = 965)]
        [Description("+965 (KW)")]
        KW,
        [EnumValueData(Name = "+1 (KY)", TwoLetterIsoCode = "KY", CallingCode = 1)]
        [Description("+1 (KY)")]
        KY,
        /// <summary>
        /// CallingCode 7 is shared with RU. These are the only two members with that code, and the
        /// ISO code alone decides which is meant.
        /// </summary>
        [EnumValueData(Name = "+7 (KZ)", TwoLetterIsoCode = "KZ", CallingCode = 7)]
        [Description("+7 (KZ)")]
        KZ,
        [EnumValueData(Name = "+856 (LA)", TwoLetterIsoCode = "LA", CallingCode = 856)]
        [Description("+856 (LA)")]
        LA,
        [EnumValueData(Name = "+961 (LB)", TwoLetterIsoCode = "LB", CallingCode = 961)]
        [Description("+961 (LB)")]
        LB,
        [EnumValueData(Name = "+1 (LC)", TwoLetterIsoCode = "LC", CallingCode = 1)]
        [Description("+1 (LC)")]
        LC,
        [EnumValueData(Name = "+423 (LI)", TwoLetterIsoCode = "LI", CallingCode = 423)]
        [Description("+423 (LI)")]
        LI,
        [EnumValueData(Name = "+94 (LK)", TwoLetterIsoCode = "LK", CallingCode = 94)]
        [Description("+94 (LK)")]
        LK,
        [EnumValueData(Name = "+231 (LR)", TwoLetterIsoCode = "LR", CallingCode = 231)]
        [Description("+231 (LR)")]
        LR,
        [EnumValueData(Name = "+266 (LS)", TwoLetterIsoCode = "LS", CallingCode = 266)]
        [Description("+266 (LS)")]
        LS,
        [EnumValueData(Name = "+370 (LT)", TwoLetterIsoCode = "LT", CallingCode = 370)]
        [Description("+370 (LT)")]
        LT,
        [EnumValueData(Name = "+352 (LU)", TwoLetterIsoCode = "LU", CallingCode = 352)]
        [Description("+352 (LU)")]
        LU,
        [EnumValueData(Name = "+371 (LV)", TwoLetterIsoCode = "LV", CallingCode = 371)]
        [Description("+371 (LV)")]
        LV,
        [EnumValueData(Name = "+218 (LY)", TwoLetterIsoCode = "LY", CallingCode = 218)]
        [Description("+218 (LY)")]
        LY,
        /// <summary>
        /// MA repeats EH's calling code 212.
        /// </summary>
        [EnumValueData(Name = "+212 (MA)", TwoLetterIsoCode = "MA", CallingCode = 212)]
        [Description("+212 (MA)")]
        MA,
        [EnumValueData(Name = "+377 (MC)", TwoLetterIsoCode = "MC", CallingCode = 377)]
        [Description("+377 (MC)")]
        MC,
        [EnumValueData(Name = "+373 (MD)", TwoLetterIsoCode = "MD", CallingCode = 373)]
        [Description("+373 (MD)")]
        MD,
        [EnumValueData(Name = "+382 (ME)", TwoLetterIsoCode = "ME", CallingCode = 382)]
        [Description("+382 (ME)")]
        ME,
        [EnumValueData(Name = "+261 (MG)", TwoLetterIsoCode = "MG", CallingCode = 261)]
        [Description("+261 (MG)")]
        MG,
        [EnumValueData(Name = "+692 (MH)", TwoLetterIsoCode = "MH", CallingCode = 692)]
        [Description("+692 (MH)")]
        MH,
        [EnumValueData(Name = "+389 (MK)", TwoLetterIsoCode = "MK", CallingCode = 389)]
        [Description("+389 (MK)")]
        MK,
        [EnumValueData(Name = "+223 (ML)", TwoLetterIsoCode = "ML", CallingCode = 223)]
        [Description("+223 (ML)")]
        ML,
        [EnumValueData(Name = "+95 (MM)", TwoLetterIsoCode = "MM", CallingCode = 95)]
        [Description("+95 (MM)")]
        MM,
        [EnumValueData(Name = "+976 (MN)", TwoLetterIsoCode = "MN", CallingCode = 976)]
        [Description("+976 (MN)")]
        MN,
        [EnumValueData(Name = "+853 (MO)", TwoLetterIsoCode = "MO", CallingCode = 853)]
        [Description("+853 (MO)")]
        MO,
        [EnumValueData(Name = "+1 (MP)", TwoLetterIsoCode = "MP", CallingCode = 1)]
        [Description("+1 (MP)")]
        MP,
        [EnumValueData(Name = "+596 (MQ)", TwoLetterIsoCode = "MQ", CallingCode = 596)]
        [Description("+596 (MQ)")]
        MQ,
        [EnumValueData(Name = "+222 (MR)", TwoLetterIsoCode = "MR", CallingCode = 222)]
        [Description("+222 (MR)")]
        MR,
        [EnumValueData(Name = "+1 (MS)", TwoLetterIsoCode = "MS", CallingCode = 1)]
        [Description("+1 (MS)")]
        MS,
        [EnumValueData(Name = "+356 (MT)", TwoLetterIsoCode = "MT", CallingCode = 356)]
        [Description("+356 (MT)")]
        MT,
        [EnumValueData(Name = "+230 (MU)", TwoLetterIsoCode = "MU", CallingCode = 230)]
        [Description("+230 (MU)")]
        MU,
        [EnumValueData(Name = "+960 (MV)", TwoLetterIsoCode = "MV", CallingCode = 960)]
        [Description("+960 (MV)")]
        MV,
        [EnumValueData(Name = "+265 (MW)", TwoLetterIsoCode = "MW", CallingCode = 265)]
        [Description("+265 (MW)")]
        MW,
        [EnumValueData(Name = "+52 (MX)", TwoLetterIsoCode = "MX", CallingCode = 52)]
        [Description("+52 (MX)")]
        MX,
        [EnumValueData(Name = "+60 (MY)", TwoLetterIsoCode = "MY", CallingCode = 60)]
        [Description("+60 (MY)")]
        MY,
        [EnumValueData(Name = "+258 (MZ)", TwoLetterIsoCode = "MZ", CallingCode = 258)]
        [Description("+258 (MZ)")]
        MZ,
        [EnumValueData(Name = "+264 (NA)", TwoLetterIsoCode = "NA", CallingCode = 264)]
        [Description("+264 (NA)")]
        NA,
        [EnumValueData(Name = "+687 (NC)", TwoLetterIsoCode = "NC", CallingCode = 687)]
        [Description("+687 (NC)")]
        NC,
        [EnumValueData(Name = "+227 (NE)", TwoLetterIsoCode = "NE", CallingCode = 227)]
        [Description("+227 (NE)")]
        NE,
        /// <summary>
        /// NF is the third member with calling code 672, after AQ and HM.
        /// </summary>
        [EnumValueData(Name = "+672 (NF)", TwoLetterIsoCode = "NF", CallingCode = 672)]
        [Description("+672 (NF)")]
        NF,
        [EnumValueData(Name = "+234 (NG)", TwoLetterIsoCode = "NG", CallingCode = 234)]
        [Description("+234 (NG)")]
        NG,
        [EnumValueData(Name = "+505 (NI)", TwoLetterIsoCode = "NI", CallingCode = 505)]
        [Description("+505 (NI)")]
        NI,
        [EnumValueData(Name = "+31 (NL)", TwoLetterIsoCode = "NL", CallingCode = 31)]
        [Description("+31 (NL)")]
        NL,
        /// <summary>
        /// NO repeats calling code 47 with BV and SJ.
        /// </summary>
        [EnumValueData(Name = "+47 (NO)", TwoLetterIsoCode = "NO", CallingCode = 47)]
        [Description("+47 (NO)")]
        NO,
        [EnumValueData(Name = "+977 (NP)", TwoLetterIsoCode = "NP", CallingCode = 977)]
        [Description("+977 (NP)")]
        NP,
        [EnumValueData(Name = "+674 (NR)", TwoLetterIsoCode = "NR", CallingCode = 674)]
        [Description("+674 (NR)")]
        NR,
        [EnumValueData(Name = "+683 (NU)", TwoLetterIsoCode = "NU", CallingCode = 683)]
        [Description("+683 (NU)")]
        NU,
        [EnumValueData(Name = "+64 (NZ)", TwoLetterIsoCode = "NZ", CallingCode = 64)]
        [Description("+64 (NZ)")]
        NZ,
        [EnumValueData(Name = "+968 (OM)", TwoLetterIsoCode = "OM", CallingCode = 968)]
        [Description("+968 (OM)")]
        OM,
        [EnumValueData(Name = "+507 (PA)", TwoLetterIsoCode = "PA", CallingCode = 507)]
        [Description("+507 (PA)")]
        PA,
        [EnumValueData(Name = "+51 (PE)", TwoLetterIsoCode = "PE", CallingCode = 51)]
        [Description("+51 (PE)")]
        PE,
        [EnumValueData(Name = "+689 (PF)", TwoLetterIsoCode = "PF", CallingCode = 689)]
        [Description("+689 (PF)")]
        PF,
        [EnumValueData(Name = "+675 (PG)", TwoLetterIsoCode = "PG", CallingCode = 675)]
        [Description("+675 (PG)")]
        PG,
        [EnumValueData(Name = "+63 (PH)", TwoLetterIsoCode = "PH", CallingCode = 63)]
        [Description("+63 (PH)")]
        PH,
        [EnumValueData(Name = "+92 (PK)", TwoLetterIsoCode = "PK", CallingCode = 92)]
        [Description("+92 (PK)")]
        PK,
        [EnumValueData(Name = "+48 (PL)", TwoLetterIsoCode = "PL", CallingCode = 48)]
        [Description("+48 (PL)")]
        PL,
        [EnumValueData(Name = "+508 (PM)", TwoLetterIsoCode = "PM", CallingCode = 508)]
        [Description("+508 (PM)")]
        PM,
        [EnumValueData(Name = "+870 (PN)", TwoLetterIsoCode = "PN", CallingCode = 870)]
        [Description("+870 (PN)")]
        PN,
        [EnumValueData(Name = "+1 (PR)", TwoLetterIsoCode = "PR", CallingCode = 1)]
        [Description("+1 (PR)")]
        PR,
        [EnumValueData(Name = "+970 (PS)", TwoLetterIsoCode = "PS", CallingCode = 970)]
        [Description("+970 (PS)")]
        PS,
        [EnumValueData(Name = "+351 (PT)", TwoLetterIsoCode = "PT", CallingCode = 351)]
        [Description("+351 (PT)")]
        PT,
        [EnumValueData(Name = "+680 (PW)", TwoLetterIsoCode = "PW", CallingCode = 680)]
        [Description("+680 (PW)")]
        PW,
        [EnumValueData(Name = "+595 (PY)", TwoLetterIsoCode = "PY", CallingCode = 595)]
        [Description("+595 (PY)")]
        PY,
        [EnumValueData(Name = "+974 (QA)", TwoLetterIsoCode = "QA", CallingCode = 974)]
        [Description("+974 (QA)")]
        QA,
        /// <summary>
        /// CallingCode 262 is shared with TF and YT, giving three members for "+262".
        /// </summary>
        [EnumValueData(Name = "+262 (RE)", TwoLetterIsoCode = "RE", CallingCode = 262)]
        [Description("+262 (RE)")]
        RE,
        [EnumValueData(Name = "+40 (RO)", TwoLetterIsoCode = "RO", CallingCode = 40)]
        [Description("+40 (RO)")]
        RO,
        [EnumValueData(Name = "+381 (RS)", TwoLetterIsoCode = "RS", CallingCode = 381)]
        [Description("+381 (RS)")]
        RS,
        /// <summary>
        /// RU repeats KZ's calling code 7. A member chosen from a calling code alone could be
        /// either of them.
        /// </summary>
        [EnumValueData(Name = "+7 (RU)", TwoLetterIsoCode = "RU", CallingCode = 7)]
        [Description("+7 (RU)")]
        RU,
        [EnumValueData(Name = "+250 (RW)", TwoLetterIsoCode = "RW", CallingCode = 250)]
        [Description("+250 (RW)")]
        RW,
        [EnumValueData(Name = "+966 (SA)", TwoLetterIsoCode = "SA", CallingCode = 966)]
        [Description("+966 (SA)")]
        SA,
        [EnumValueData(Name = "+677 (SB)", TwoLetterIsoCode = "SB", CallingCode = 677)]
        [Description("+677 (SB)")]
        SB,
        [EnumValueData(Name = "+248 (SC)", TwoLetterIsoCode = "SC", CallingCode = 248)]
        [Description("+248 (SC)")]
        SC,
        [EnumValueData(Name = "+249 (SD)", TwoLetterIsoCode = "SD", CallingCode = 249)]
        [Description("+249 (SD)")]
        SD,
        [EnumValueData(Name = "+46 (SE)", TwoLetterIsoCode = "SE", CallingCode = 46)]
        [Description("+46 (SE)")]
        SE,
        [EnumValueData(Name = "+65 (SG)", TwoLetterIsoCode = "SG", CallingCode = 65)]
        [Description("+65 (SG)")]
        SG,
        [EnumValueData(Name = "+290 (SH)", TwoLetterIsoCode = "SH", CallingCode = 290)]
        [Description("+290 (SH)")]
        SH,
        [EnumValueData(Name = "+386 (SI)", TwoLetterIsoCode = "SI", CallingCode = 386)]
        [Description("+386 (SI)")]
        SI,
        /// <summary>
        /// SJ is the third member with calling code 47, after BV and NO.
        /// </summary>
        [EnumValueData(Name = "+47 (SJ)", TwoLetterIsoCode = "SJ", CallingCode = 47)]
        [Description("+47 (SJ)")]
        SJ,
        [EnumValueData(Name = "+421 (SK)", TwoLetterIsoCode = "SK", CallingCode = 421)]
        [Description("+421 (SK)")]
        SK,
        [EnumValueData(Name = "+232 (SL)", TwoLetterIsoCode = "SL", CallingCode = 232)]
        [Description("+232 (SL)")]
        SL,
        [EnumValueData(Name = "+378 (SM)", TwoLetterIsoCode = "SM", CallingCode = 378)]
        [Description("+378 (SM)")]
        SM,
        [EnumValueData(Name = "+221 (SN)", TwoLetterIsoCode = "SN", CallingCode = 221)]
        [Description("+221 (SN)")]
        SN,
        [EnumValueData(Name = "+252 (SO)", TwoLetterIsoCode = "SO", CallingCode = 252)]
        [Description("+252 (SO)")]
        SO,
        [EnumValueData(Name = "+597 (SR)", TwoLetterIsoCode = "SR", CallingCode = 597)]
        [Description("+597 (SR)")]
        SR,
        [EnumValueData(Name = "+211 (SS)", TwoLetterIsoCode = "SS", CallingCode = 211)]
        [Description("+211 (SS)")]
        SS,
        [EnumValueData(Name = "+239 (ST)", TwoLetterIsoCode = "ST", CallingCode = 239)]
        [Description("+239 (ST)")]
        ST,
        [EnumValueData(Name = "+503 (SV)", TwoLetterIsoCode = "SV", CallingCode = 503)]
        [Description("+503 (SV)")]
        SV,
        [EnumValueData(Name = "+963 (SY)", TwoLetterIsoCode = "SY", CallingCode = 963)]
        [Description("+963 (SY)")]
        SY,
        [EnumValueData(Name = "+268 (SZ)", TwoLetterIsoCode = "SZ", CallingCode = 268)]
        [Description("+268 (SZ)")]
        SZ,
        [EnumValueData(Name = "+1 (TC)", TwoLetterIsoCode = "TC", CallingCode = 1)]
        [Description("+1 (TC)")]
        TC,
        [EnumValueData(Name = "+235 (TD)", TwoLetterIsoCode = "TD", CallingCode = 235)]
        [Description("+235 (TD)")]
        TD,
        /// <summary>
        /// TF repeats calling code 262 with RE and YT.
        /// </summary>
        [EnumValueData(Name = "+262 (TF)", TwoLetterIsoCode = "TF", CallingCode = 262)]
        [Description("+262 (TF)")]
        TF,
        [EnumValueData(Name = "+228 (TG)", TwoLetterIsoCode = "TG", CallingCode = 228)]
        [Description("+228 (TG)")]
        TG,
        [EnumValueData(Name = "+66 (TH)", TwoLetterIsoCode = "TH", CallingCode = 66)]
        [Description("+66 (TH)")]
        TH,
        [EnumValueData(Name = "+992 (TJ)", TwoLetterIsoCode = "TJ", CallingCode = 992)]
        [Description("+992 (TJ)")]
        TJ,
        [EnumValueData(Name = "+690 (TK)", TwoLetterIsoCode = "TK", CallingCode = 690)]
        [Description("+690 (TK)")]
        TK,
        [EnumValueData(Name = "+670 (TL)", TwoLetterIsoCode = "TL", CallingCode = 670)]
        [Description("+670 (TL)")]
        TL,
        [EnumValueData(Name = "+993 (TM)", TwoLetterIsoCode = "TM", CallingCode = 993)]
        [Description("+993 (TM)")]
        TM,
        [EnumValueData(Name = "+216 (TN)", TwoLetterIsoCode = "TN", CallingCode = 216)]
        [Description("+216 (TN)")]
        TN,
        [EnumValueData(Name = "+676 (TO)", TwoLetterIsoCode = "TO", CallingCode = 676)]
        [Description("+676 (TO)")]
        TO,
        [EnumValueData(Name = "+90 (TR)", TwoLetterIsoCode = "TR", CallingCode = 90)]
        [Description("+90 (TR)")]
        TR,
        [EnumValueData(Name = "+1 (TT)", TwoLetterIsoCode = "TT", CallingCode = 1)]
        [Description("+1 (TT)")]
        TT,
        [EnumValueData(Name = "+688 (TV)", TwoLetterIsoCode = "TV", CallingCode = 688)]
        [Description("+688 (TV)")]
        TV,
        [EnumValueData(Name = "+886 (TW)", TwoLetterIsoCode = "TW", CallingCode = 886)]
        [Description("+886 (TW)")]
        TW,
        [EnumValueData(Name = "+255 (TZ)", TwoLetterIsoCode = "TZ", CallingCode = 255)]
        [Description("+255 (TZ)")]
        TZ,
        [EnumValueData(Name = "+380 (UA)", TwoLetterIsoCode = "UA", CallingCode = 380)]
        [Description("+380 (UA)")]
        UA,
        [EnumValueData(Name = "+256 (UG)", TwoLetterIsoCode = "UG", CallingCode = 256)]
        [Description("+256 (UG)")]
        UG,
        [EnumValueData(Name = "+1 (UM)", TwoLetterIsoCode = "UM", CallingCode = 1)]
        [Description("+1 (UM)")]
        UM,
        /// <summary>
        /// US shares calling code 1 with CA and the other +1 entries. Its integer value is fixed by
        /// its position in the list, not by that code.
        /// </summary>
        [EnumValueData(Name = "+1 (US)", TwoLetterIsoCode = "US", CallingCode = 1)]
        [Description("+1 (US)")]
        US,
        [EnumValueData(Name = "+598 (UY)", TwoLetterIsoCode = "UY", CallingCode = 598)]
        [Description("+598 (UY)")]
        UY,
        [EnumValueData(Name = "+998 (UZ)", TwoLetterIsoCode = "UZ", CallingCode = 998)]
        [Description("+998 (UZ)")]
        UZ,
        [EnumValueData(Name = "+379 (VA)", TwoLetterIsoCode = "VA", CallingCode = 379)]
        [Description("+379 (VA)")]
        VA,
        [EnumValueData(Name = "+1 (VC)", TwoLetterIsoCode = "VC", CallingCode = 1)]
        [Description("+1 (VC)")]
        VC,
        [EnumValueData(Name = "+58 (VE)", TwoLetterIsoCode = "VE", CallingCode = 58)]
        [Description("+58 (VE)")]
        VE,
        [EnumValueData(Name = "+1 (VG)", TwoLetterIsoCode = "VG", CallingCode = 1)]
        [Description("+1 (VG)")]
        VG,
        [EnumValueData(Name = "+1 (VI)", TwoLetterIsoCode = "VI", CallingCode = 1)]
        [Description("+1 (VI)")]
        VI,
        [EnumValueData(Name = "+84 (VN)", TwoLetterIsoCode = "VN", CallingCode = 84)]
        [Description("+84 (VN)")]
        VN,
        [EnumValueData(Name = "+678 (VU)", TwoLetterIsoCode = "VU", CallingCode = 678)]
        [Description("+678 (VU)")]
        VU,
        [EnumValueData(Name = "+681 (WF)", TwoLetterIsoCode = "WF", CallingCode = 681)]
        [Description("+681 (WF)")]
        WF,
        [EnumValueData(Name = "+685 (WS)", TwoLetterIsoCode = "WS", CallingCode = 685)]
        [Description("+685 (WS)")]
        WS,
        [EnumValueData(Name = "+967 (YE)", TwoLetterIsoCode = "YE", CallingCode = 967)]
        [Description("+967 (YE)")]
        YE,
        /// <summary>
        /// YT is the third member with calling code 262, after RE and TF.
        /// </summary>
        [EnumValueData(Name = "+262 (YT)", TwoLetterIsoCode = "YT", CallingCode = 262)]
        [Description("+262 (YT)")]
        YT,
        [EnumValueData(Name = "+27 (ZA)", TwoLetterIsoCode = "ZA", CallingCode = 27)]
        [Description("+27 (ZA)")]
        ZA,
        [EnumValueData(Name = "+260 (ZM)", TwoLetterIsoCode = "ZM", CallingCode = 260)]
        [Description("+260 (ZM)")]
        ZM,
        /// <summary>
        /// ZW is the last member and holds value 240, the highest. It has no trailing comma, so
        /// appending a member after it needs one added. Adding new members at the end gives them
        /// the next integers without shifting any existing value.
        /// </summary>
        [EnumValueData(Name = "+263 (ZW)", TwoLetterIsoCode = "ZW", CallingCode = 263)]
        [Description("+263 (ZW)")]
        ZW


    }
}
