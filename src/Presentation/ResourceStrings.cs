namespace Presentation {

[System.Diagnostics.DebuggerNonUserCode]
[System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
public sealed class ResourceStrings {
    private static System.Resources.ResourceManager resourceManager;

    private static System.Globalization.CultureInfo resourceCulture;

    internal ResourceStrings() {
    }

    public static System.Resources.ResourceManager GetResourceManager() {
        if ((resourceManager == null)) {
            resourceManager = new System.Resources.ResourceManager(KeyLookup.GetResourceBaseName(1915286685), typeof(Presentation.ResourceStrings).Assembly);
        }
        return resourceManager;
    }

    public static System.Globalization.CultureInfo GetCulture() {
        return resourceCulture;
    }

    public static void SetCulture(System.Globalization.CultureInfo culture) {
        resourceCulture = culture;
    }

    public static string LocalizedMessage001 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString298(), resourceCulture);
        }
    }

    public static string LocalizedMessage002 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString299(), resourceCulture);
        }
    }

    public static string LocalizedMessage003 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString300(), resourceCulture);
        }
    }

    public static string LocalizedMessage004 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString301(), resourceCulture);
        }
    }

    public static string LocalizedMessage005 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString302(), resourceCulture);
        }
    }

    public static string LocalizedMessage006() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString303(), resourceCulture);
    }

    public static string LocalizedMessage007() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString304(), resourceCulture);
    }

    public static string LocalizedMessage008() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString305(), resourceCulture);
    }

    public static string LocalizedMessage009() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString306(), resourceCulture);
    }

    public static string LocalizedMessage010() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString307(), resourceCulture);
    }

    public static string LocalizedMessage011() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString308(), resourceCulture);
    }

    public static string LocalizedMessage012() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString309(), resourceCulture);
    }

    public static string LocalizedMessage013() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString310(), resourceCulture);
    }

    public static string LocalizedMessage014() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString311(), resourceCulture);
    }

    public static string LocalizedMessage015() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString312(), resourceCulture);
    }

    public static string LocalizedMessage016() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString313(), resourceCulture);
    }

    public static string LocalizedMessage017() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString314(), resourceCulture);
    }

    public static string LocalizedMessage018() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString315(), resourceCulture);
    }

    public static string LocalizedMessage019() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString316(), resourceCulture);
    }

    public static string LocalizedMessage020() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString317(), resourceCulture);
    }

    public static string LocalizedMessage021 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString318(), resourceCulture);
        }
    }

    public static string LocalizedMessage022() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString319(), resourceCulture);
    }

    public static string LocalizedMessage023 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString320(), resourceCulture);
        }
    }

    public static string LocalizedMessage024() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString321(), resourceCulture);
    }

    public static string LocalizedMessage025 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString322(), resourceCulture);
        }
    }

    public static string LocalizedMessage026() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString323(), resourceCulture);
    }

    public static string LocalizedMessage027 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString324(), resourceCulture);
        }
    }

    public static string LocalizedMessage028() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString325(), resourceCulture);
    }

    public static string LocalizedMessage029 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString326(), resourceCulture);
        }
    }

    public static string LocalizedMessage030 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString327(), resourceCulture);
        }
    }

    public static string LocalizedMessage031 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString328(), resourceCulture);
        }
    }

    public static string LocalizedMessage032 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString329(), resourceCulture);
        }
    }

    public static string LocalizedMessage033 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString330(), resourceCulture);
        }
    }

    public static string LocalizedMessage034 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString331(), resourceCulture);
        }
    }

    public static string LocalizedMessage035 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString332(), resourceCulture);
        }
    }

    public static string LocalizedMessage036 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString333(), resourceCulture);
        }
    }

    public static string LocalizedMessage037 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString334(), resourceCulture);
        }
    }

    public static string LocalizedMessage038 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString335(), resourceCulture);
        }
    }

    public static string LocalizedMessage039 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString336(), resourceCulture);
        }
    }

    public static string LocalizedMessage040 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString337(), resourceCulture);
        }
    }

    public static string LocalizedMessage041 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString338(), resourceCulture);
        }
    }

    public static string LocalizedMessage042 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString339(), resourceCulture);
        }
    }

    public static string LocalizedMessage043() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString340(), resourceCulture);
    }

    public static string LocalizedMessage044() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString341(), resourceCulture);
    }

    public static string LocalizedMessage045() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString342(), resourceCulture);
    }

    public static string LocalizedMessage046 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString343(), resourceCulture);
        }
    }

    public static string LocalizedMessage047 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString344(), resourceCulture);
        }
    }

    public static string LocalizedMessage048 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString345(), resourceCulture);
        }
    }

    public static string LocalizedMessage049 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString346(), resourceCulture);
        }
    }

    public static string LocalizedMessage050() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString347(), resourceCulture);
    }

    public static string LocalizedMessage051 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString348(), resourceCulture);
        }
    }

    public static string LocalizedMessage052 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString349(), resourceCulture);
        }
    }

    public static string LocalizedMessage053 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString350(), resourceCulture);
        }
    }

    public static string LocalizedMessage054() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString351(), resourceCulture);
    }

    public static string LocalizedMessage055 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString352(), resourceCulture);
        }
    }

    public static string LocalizedMessage056 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString353(), resourceCulture);
        }
    }

    public static string LocalizedMessage057 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString354(), resourceCulture);
        }
    }

    public static string LocalizedMessage058 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString355(), resourceCulture);
        }
    }

    public static string LocalizedMessage059() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString356(), resourceCulture);
    }

    public static string LocalizedMessage060 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString357(), resourceCulture);
        }
    }

    public static string LocalizedMessage061() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString358(), resourceCulture);
    }

    public static string LocalizedMessage062 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString359(), resourceCulture);
        }
    }

    public static string LocalizedMessage063 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString360(), resourceCulture);
        }
    }

    public static string LocalizedMessage064 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString361(), resourceCulture);
        }
    }

    public static string LocalizedMessage065 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString362(), resourceCulture);
        }
    }

    public static string LocalizedMessage066 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString363(), resourceCulture);
        }
    }

    public static string LocalizedMessage067 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString364(), resourceCulture);
        }
    }

    public static string LocalizedMessage068 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString365(), resourceCulture);
        }
    }

    public static string LocalizedMessage069 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString366(), resourceCulture);
        }
    }

    public static string LocalizedMessage070 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString367(), resourceCulture);
        }
    }

    public static string LocalizedMessage071 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString368(), resourceCulture);
        }
    }

    public static string LocalizedMessage072 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString369(), resourceCulture);
        }
    }

    public static string LocalizedMessage073() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString370(), resourceCulture);
    }

    public static string LocalizedMessage074() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString371(), resourceCulture);
    }

    public static string LocalizedMessage075() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString372(), resourceCulture);
    }

    public static string LocalizedMessage076() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString373(), resourceCulture);
    }

    public static string LocalizedMessage077() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString374(), resourceCulture);
    }

    public static string LocalizedMessage078() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString375(), resourceCulture);
    }

    public static string LocalizedMessage079() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString376(), resourceCulture);
    }

    public static string LocalizedMessage080 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString377(), resourceCulture);
        }
    }

    public static string LocalizedMessage081 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString378(), resourceCulture);
        }
    }

    public static string LocalizedMessage082 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString379(), resourceCulture);
        }
    }

    public static string LocalizedMessage083 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString380(), resourceCulture);
        }
    }

    public static string LocalizedMessage084 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString381(), resourceCulture);
        }
    }

    public static string LocalizedMessage085 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString382(), resourceCulture);
        }
    }

    public static string LocalizedMessage086() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString383(), resourceCulture);
    }

    public static string LocalizedMessage087() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString384(), resourceCulture);
    }

    public static string LocalizedMessage088() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString385(), resourceCulture);
    }

    public static string LocalizedMessage089() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString386(), resourceCulture);
    }

    public static string LocalizedMessage090() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString387(), resourceCulture);
    }

    public static string LocalizedMessage091() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString388(), resourceCulture);
    }

    public static string LocalizedMessage092() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString389(), resourceCulture);
    }

    public static string LocalizedMessage093() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString390(), resourceCulture);
    }

    public static string LocalizedMessage094() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString391(), resourceCulture);
    }

    public static string LocalizedMessage095() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString392(), resourceCulture);
    }

    public static string LocalizedMessage096() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString393(), resourceCulture);
    }

    public static string LocalizedMessage097() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString394(), resourceCulture);
    }

    public static string LocalizedMessage098() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString395(), resourceCulture);
    }

    public static string LocalizedMessage099() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString396(), resourceCulture);
    }

    public static string LocalizedMessage100() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString397(), resourceCulture);
    }

    public static string LocalizedMessage101 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString398(), resourceCulture);
        }
    }

    public static string LocalizedMessage102() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString399(), resourceCulture);
    }

    public static string LocalizedMessage103() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString400(), resourceCulture);
    }

    public static string LocalizedMessage104() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString401(), resourceCulture);
    }

    public static string LocalizedMessage105() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString402(), resourceCulture);
    }

    public static string LocalizedMessage106() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString403(), resourceCulture);
    }

    public static string LocalizedMessage107() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString404(), resourceCulture);
    }

    public static string LocalizedMessage108() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString405(), resourceCulture);
    }

    public static string LocalizedMessage109 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString406(), resourceCulture);
        }
    }

    public static string LocalizedMessage110 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString407(), resourceCulture);
        }
    }

    public static string LocalizedMessage111 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString408(), resourceCulture);
        }
    }

    public static string LocalizedMessage112 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString409(), resourceCulture);
        }
    }

    public static string LocalizedMessage113() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString410(), resourceCulture);
    }

    public static string LocalizedMessage114() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString411(), resourceCulture);
    }

    public static string LocalizedMessage115 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString412(), resourceCulture);
        }
    }

    public static string LocalizedMessage116() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString413(), resourceCulture);
    }

    public static string LocalizedMessage117() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString414(), resourceCulture);
    }

    public static string LocalizedMessage118() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString415(), resourceCulture);
    }

    public static string LocalizedMessage119() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString416(), resourceCulture);
    }

    public static string LocalizedMessage120() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString417(), resourceCulture);
    }

    public static string LocalizedMessage121 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString418(), resourceCulture);
        }
    }

    public static string LocalizedMessage122 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString419(), resourceCulture);
        }
    }

    public static string LocalizedMessage123 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString420(), resourceCulture);
        }
    }

    public static string LocalizedMessage124 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString421(), resourceCulture);
        }
    }

    public static string LocalizedMessage125() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString422(), resourceCulture);
    }

    public static string LocalizedMessage126 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString423(), resourceCulture);
        }
    }

    public static string LocalizedMessage127 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString424(), resourceCulture);
        }
    }

    public static string LocalizedMessage128 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString425(), resourceCulture);
        }
    }

    public static string LocalizedMessage129 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString426(), resourceCulture);
        }
    }

    public static string LocalizedMessage130 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString427(), resourceCulture);
        }
    }

    public static string LocalizedMessage131() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString428(), resourceCulture);
    }

    public static string LocalizedMessage132() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString429(), resourceCulture);
    }

    public static string LocalizedMessage133() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString430(), resourceCulture);
    }

    public static string LocalizedMessage134 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString431(), resourceCulture);
        }
    }

    public static string LocalizedMessage135 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString432(), resourceCulture);
        }
    }

    public static string LocalizedMessage136() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString433(), resourceCulture);
    }

    public static string LocalizedMessage137() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString434(), resourceCulture);
    }

    public static string LocalizedMessage138() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString435(), resourceCulture);
    }

    public static string LocalizedMessage139 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString436(), resourceCulture);
        }
    }

    public static string LocalizedMessage140() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString437(), resourceCulture);
    }

    public static string LocalizedMessage141 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString438(), resourceCulture);
        }
    }

    public static string LocalizedMessage142 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString439(), resourceCulture);
        }
    }

    public static string LocalizedMessage143() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString440(), resourceCulture);
    }

    public static string LocalizedMessage144() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString441(), resourceCulture);
    }

    public static string LocalizedMessage145() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString442(), resourceCulture);
    }

    public static string LocalizedMessage146() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString443(), resourceCulture);
    }

    public static string LocalizedMessage147 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString444(), resourceCulture);
        }
    }

    public static string LocalizedMessage148 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString445(), resourceCulture);
        }
    }

    public static string LocalizedMessage149 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString446(), resourceCulture);
        }
    }

    public static string LocalizedMessage150 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString447(), resourceCulture);
        }
    }

    public static string LocalizedMessage151 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString448(), resourceCulture);
        }
    }

    public static string LocalizedMessage152() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString449(), resourceCulture);
    }

    public static string LocalizedMessage153 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString450(), resourceCulture);
        }
    }

    public static string LocalizedMessage154 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString451(), resourceCulture);
        }
    }

    public static string LocalizedMessage155 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString452(), resourceCulture);
        }
    }

    public static string LocalizedMessage156 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString453(), resourceCulture);
        }
    }

    public static string LocalizedMessage157 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString454(), resourceCulture);
        }
    }

    public static string LocalizedMessage158 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString455(), resourceCulture);
        }
    }

    public static string LocalizedMessage159 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString456(), resourceCulture);
        }
    }

    public static string LocalizedMessage160() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString457(), resourceCulture);
    }

    public static string LocalizedMessage161() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString458(), resourceCulture);
    }

    public static string LocalizedMessage162 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString459(), resourceCulture);
        }
    }

    public static string LocalizedMessage163() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString460(), resourceCulture);
    }

    public static string LocalizedMessage164() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString461(), resourceCulture);
    }

    public static string LocalizedMessage165 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString462(), resourceCulture);
        }
    }

    public static string LocalizedMessage166 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString463(), resourceCulture);
        }
    }

    public static string LocalizedMessage167() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString464(), resourceCulture);
    }

    public static string LocalizedMessage168 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString465(), resourceCulture);
        }
    }

    public static string LocalizedMessage169 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString466(), resourceCulture);
        }
    }

    public static string LocalizedMessage170 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString467(), resourceCulture);
        }
    }

    public static string LocalizedMessage171() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString468(), resourceCulture);
    }

    public static string LocalizedMessage172() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString469(), resourceCulture);
    }

    public static string LocalizedMessage173 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString470(), resourceCulture);
        }
    }

    public static string LocalizedMessage174() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString471(), resourceCulture);
    }

    public static string LocalizedMessage175() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString472(), resourceCulture);
    }

    public static string LocalizedMessage176() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString473(), resourceCulture);
    }

    public static string LocalizedMessage177() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString474(), resourceCulture);
    }

    public static string LocalizedMessage178() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString475(), resourceCulture);
    }

    public static string LocalizedMessage179() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString476(), resourceCulture);
    }

    public static string LocalizedMessage180() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString477(), resourceCulture);
    }

    public static string LocalizedMessage181() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString478(), resourceCulture);
    }

    public static string LocalizedMessage182() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString479(), resourceCulture);
    }

    public static string LocalizedMessage183 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString480(), resourceCulture);
        }
    }

    public static string LocalizedMessage184 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString481(), resourceCulture);
        }
    }

    public static string LocalizedMessage185 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString482(), resourceCulture);
        }
    }

    public static string LocalizedMessage186() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString483(), resourceCulture);
    }

    public static string LocalizedMessage187 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString484(), resourceCulture);
        }
    }

    public static string LocalizedMessage188 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString485(), resourceCulture);
        }
    }

    public static string LocalizedMessage189 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString486(), resourceCulture);
        }
    }

    public static string LocalizedMessage190 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString487(), resourceCulture);
        }
    }

    public static string LocalizedMessage191() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString488(), resourceCulture);
    }

    public static string LocalizedMessage192 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString489(), resourceCulture);
        }
    }

    public static string LocalizedMessage193 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString490(), resourceCulture);
        }
    }

    public static string LocalizedMessage194 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString491(), resourceCulture);
        }
    }

    public static string LocalizedMessage195 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString492(), resourceCulture);
        }
    }

    public static string LocalizedMessage196 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString493(), resourceCulture);
        }
    }

    public static string LocalizedMessage197() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString494(), resourceCulture);
    }

    public static string LocalizedMessage198 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString495(), resourceCulture);
        }
    }

    public static string LocalizedMessage199() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString496(), resourceCulture);
    }

    public static string LocalizedMessage200() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString497(), resourceCulture);
    }

    public static string LocalizedMessage201 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString498(), resourceCulture);
        }
    }

    public static string LocalizedMessage202 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString499(), resourceCulture);
        }
    }

    public static string LocalizedMessage203() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString500(), resourceCulture);
    }

    public static string LocalizedMessage204 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString501(), resourceCulture);
        }
    }

    public static string LocalizedMessage205 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString502(), resourceCulture);
        }
    }

    public static string LocalizedMessage206 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString503(), resourceCulture);
        }
    }

    public static string LocalizedMessage207() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString504(), resourceCulture);
    }

    public static string LocalizedMessage208() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString505(), resourceCulture);
    }

    public static string LocalizedMessage209 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString506(), resourceCulture);
        }
    }

    public static string LocalizedMessage210() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString507(), resourceCulture);
    }

    public static string LocalizedMessage211 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString508(), resourceCulture);
        }
    }

    public static string LocalizedMessage212 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString509(), resourceCulture);
        }
    }

    public static string LocalizedMessage213() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString510(), resourceCulture);
    }

    public static string LocalizedMessage214() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString511(), resourceCulture);
    }

    public static string LocalizedMessage215() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString512(), resourceCulture);
    }

    public static string LocalizedMessage216() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString513(), resourceCulture);
    }

    public static string LocalizedMessage217() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString514(), resourceCulture);
    }

    public static string LocalizedMessage218() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString515(), resourceCulture);
    }

    public static string LocalizedMessage219() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString516(), resourceCulture);
    }

    public static string LocalizedMessage220() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString517(), resourceCulture);
    }

    public static string LocalizedMessage221() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString518(), resourceCulture);
    }

    public static string LocalizedMessage222() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString519(), resourceCulture);
    }

    public static string LocalizedMessage223() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString520(), resourceCulture);
    }

    public static string LocalizedMessage224() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString521(), resourceCulture);
    }

    public static string LocalizedMessage225() {
        return GetResourceManager().GetString(App.Strings.StringTable.GetString522(), resourceCulture);
    }

    public static string LocalizedMessage226 {
        get {
            return GetResourceManager().GetString(App.Strings.StringTable.GetString523(), resourceCulture);
        }
    }
}
}
