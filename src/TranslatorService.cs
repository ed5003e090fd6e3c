/*
 * Turns a language-pair enum value into a pair code, fetches a web page for the given text with
 * that code added to the request address, and cuts the translated text out of the returned HTML.
 * GetLanguageNames builds a display list from the same enum, with one extra StringTable entry
 * placed first. Translate always runs in one order: choose the pair code in the switch, build the
 * address and load it through a WebFetcher, read the content, then take the text between a fixed
 * HTML marker and the next closing tag. Both methods are static and share no state.
 */
using System;
using System.Collections;

public sealed class TranslatorService
{
    /// <summary>
    /// The only constructor is private and every member is static, so the class is never
    /// instantiated and is used only as TranslatorService.GetLanguageNames() or
    /// TranslatorService.Translate(...).
    /// </summary>
    private TranslatorService()
    {
    }

    /// <summary>
    /// Builds a new list on each call, so a caller may add to or sort it without affecting later
    /// calls.
    /// </summary>
    public static ArrayList GetLanguageNames()
    {
        // The list is untyped; every item added is a string, but callers read items back as object
        // and must cast them.
        ArrayList arrayList = new ArrayList();
        // Enum.GetValues returns the members sorted by their underlying numeric values, not by
        // declaration order, so the list order follows those values.
        Array values = Enum.GetValues(typeof(TranslationPair));
        // This StringTable entry is added before the loop, so it sits at index 0 and the enum
        // names start at index 1. A caller that maps a list position back to a TranslationPair has
        // to subtract one.
        arrayList.Add(StringTable.GetString2187());
        foreach (object obj in values)
        {
            // ToString on a boxed enum value gives the member name as declared, for example
            // "GermanToEnglish", not a formatted display text.
            arrayList.Add(obj.ToString());
        }
        return arrayList;
    }

    /// <summary>
    /// Returns the extracted translation. It returns "" when the expected markers are missing from
    /// the page, and it throws when the response is blank or textToTranslate is null.
    /// </summary>
    public static string Translate(string textToTranslate, TranslationPair translationType)
    {
        // Every branch of the switch below, the default included, reassigns this, so the empty
        // starting value never reaches the request.
        string text = string.Empty;
        switch (translationType)
        {
            case TranslationPair.GermanToEnglish:
                // A few pairs take their code from StringTable rather than a literal. Their values
                // are resolved at run time and are appended to the address exactly like the
                // literal codes.
                text = StringTable.GetString2188();
                break;
            case TranslationPair.GermanToFrench:
                text = StringTable.GetString2189();
                break;
            case TranslationPair.FrenchToEnglish:
                // Each literal code is two language tags joined by %7C, the URL-encoded form of
                // '|'. So "fr%7Cen" reads as fr|en: source French, target English. The codes are
                // already encoded, so they are appended to the address without further escaping.
                text = "fr%7Cen";
                break;
            case TranslationPair.FrenchToGerman:
                text = "fr%7Cde";
                break;
            case TranslationPair.ItalianToEnglish:
                text = StringTable.GetString2190();
                break;
            case TranslationPair.JapaneseToEnglish:
                text = StringTable.GetString2191();
                break;
            case TranslationPair.KoreanToEnglish:
                text = StringTable.GetString2192();
                break;
            case TranslationPair.PortugueseToEnglish:
                text = StringTable.GetString2193();
                break;
            case TranslationPair.SpanishToEnglish:
                text = StringTable.GetString2194();
                break;
            case TranslationPair.EnglishToGerman:
                text = "en%7Cde";
                break;
            case TranslationPair.EnglishToFrench:
                text = "en%7Cfr";
                break;
            case TranslationPair.EnglishToItalian:
                text = "en%7Cit";
                break;
            case TranslationPair.EnglishToJapanese:
                text = "en%7Cja";
                break;
            case TranslationPair.EnglishToKorean:
                text = "en%7Cko";
                break;
            case TranslationPair.EnglishToPortuguese:
                text = "en%7Cpt";
                break;
            case TranslationPair.EnglishToSpanish:
                text = "en%7Ces";
                break;
            case TranslationPair.AfrikaansToEnglish:
                text = "af%7Cen";
                break;
            case TranslationPair.AlbanianToEnglish:
                text = "sq%7Cen";
                break;
            case TranslationPair.ArabicToEnglish:
                text = "ar%7Cen";
                break;
            case TranslationPair.ArmenianToEnglish:
                text = "hy%7Cen";
                break;
            case TranslationPair.AzerbaijaniToEnglish:
                text = "az%7Cen";
                break;
            case TranslationPair.BasqueToEnglish:
                text = "eu%7Cen";
                break;
            case TranslationPair.BelarusianToEnglish:
                text = "be%7Cen";
                break;
            case TranslationPair.BengaliToEnglish:
                text = "bn%7Cen";
                break;
            case TranslationPair.BulgarianToEnglish:
                text = "bg%7Cen";
                break;
            case TranslationPair.CatalanToEnglish:
                text = "ca%7Cen";
                break;
            // Chinese Simplified carries a region suffix, so both of its codes use "zh-CN" rather
            // than a two-letter tag. An example is "zh-CN%7Cen".
            case TranslationPair.ChineseSimplifiedToEnglish:
                text = "zh-CN%7Cen";
                break;
            case TranslationPair.CzechToEnglish:
                text = "cs%7Cen";
                break;
            case TranslationPair.DanishToEnglish:
                text = "da%7Cen";
                break;
            case TranslationPair.DutchToEnglish:
                text = "nl%7Cen";
                break;
            case TranslationPair.EsperantoToEnglish:
                text = "eo%7Cen";
                break;
            case TranslationPair.EstonianToEnglish:
                text = "et%7Cen";
                break;
            case TranslationPair.FilipinoToEnglish:
                text = "tl%7Cen";
                break;
            case TranslationPair.FinnishToEnglish:
                text = "fi%7Cen";
                break;
            case TranslationPair.GalicianToEnglish:
                text = "gl%7Cen";
                break;
            case TranslationPair.GeorgianToEnglish:
                text = "ka%7Cen";
                break;
            case TranslationPair.GreekToEnglish:
                text = "el%7Cen";
                break;
            case TranslationPair.GujaratiToEnglish:
                text = "gu%7Cen";
                break;
            case TranslationPair.HaitianCreoleToEnglish:
                text = "ht%7Cen";
                break;
            case TranslationPair.HebrewToEnglish:
                // Hebrew uses the tag "iw" and Filipino uses "tl". These strings are sent exactly
                // as written, so changing a tag here changes the request sent.
                text = "iw%7Cen";
                break;
            case TranslationPair.HindiToEnglish:
                text = "hi%7Cen";
                break;
            case TranslationPair.HungarianToEnglish:
                text = "hu%7Cen";
                break;
            case TranslationPair.IcelandicToEnglish:
                text = "is%7Cen";
                break;
            case TranslationPair.IndonesianToEnglish:
                text = "id%7Cen";
                break;
            case TranslationPair.IrishToEnglish:
                text = "ga%7Cen";
                break;
            case TranslationPair.KannadaToEnglish:
                text = "kn%7Cen";
                break;
            case TranslationPair.LaoToEnglish:
                text = "lo%7Cen";
                break;
            case TranslationPair.LatinToEnglish:
                text = "la%7Cen";
                break;
            case TranslationPair.LatvianToEnglish:
                text = "lv%7Cen";
                break;
            case TranslationPair.LithuanianToEnglish:
                text = "lt%7Cen";
                break;
            case TranslationPair.MacedonianToEnglish:
                text = "mk%7Cen";
                break;
            case TranslationPair.MalayToEnglish:
                text = "ms%7Cen";
                break;
            case TranslationPair.MalteseToEnglish:
                text = "mt%7Cen";
                break;
            case TranslationPair.NorwegianToEnglish:
                text = "no%7Cen";
                break;
            case TranslationPair.PersianToEnglish:
                text = "fa%7Cen";
                break;
            case TranslationPair.PolishToEnglish:
                text = "pl%7Cen";
                break;
            case TranslationPair.RomanianToEnglish:
                text = "ro%7Cen";
                break;
            case TranslationPair.RussianToEnglish:
                text = "ru%7Cen";
                break;
            // The member name ServianToEnglish is used as it stands and maps to the tag "sr".
            case TranslationPair.ServianToEnglish:
                text = "sr%7Cen";
                break;
            case TranslationPair.SlovakToEnglish:
                text = "sk%7Cen";
                break;
            case TranslationPair.SlovenianToEnglish:
                text = "sl%7Cen";
                break;
            case TranslationPair.SwahiliToEnglish:
                text = "sw%7Cen";
                break;
            case TranslationPair.SwedishToEnglish:
                text = "sv%7Cen";
                break;
            case TranslationPair.TamilToEnglish:
                text = "ta%7Cen";
                break;
            case TranslationPair.TeluguToEnglish:
                text = "te%7Cen";
                break;
            case TranslationPair.ThaiToEnglish:
                text = "th%7Cen";
                break;
            case TranslationPair.TurkishToEnglish:
                text = "tr%7Cen";
                break;
            case TranslationPair.UkrainianToEnglish:
                text = "uk%7Cen";
                break;
            case TranslationPair.UrduToEnglish:
                text = "ur%7Cen";
                break;
            case TranslationPair.VietnameseToEnglish:
                text = "vi%7Cen";
                break;
            case TranslationPair.YiddishToEnglish:
                text = "yi%7Cen";
                break;
            case TranslationPair.WelshToEnglish:
                text = "cy%7Cen";
                break;
            // Each case in this block mirrors one of the XToEnglish cases above with the two tags
            // swapped. For example, "af%7Cen" becomes "en%7Caf". Keep both halves in step when
            // adding or changing a language.
            case TranslationPair.EnglishToAfrikaans:
                text = "en%7Caf";
                break;
            case TranslationPair.EnglishToAlbanian:
                text = "en%7Csq";
                break;
            case TranslationPair.EnglishToArabic:
                text = "en%7Car";
                break;
            case TranslationPair.EnglishToArmenian:
                text = "en%7Chy";
                break;
            case TranslationPair.EnglishToAzerbaijani:
                text = "en%7Caz";
                break;
            case TranslationPair.EnglishToBasque:
                text = "en%7Ceu";
                break;
            case TranslationPair.EnglishToBelarusian:
                text = "en%7Cbe";
                break;
            case TranslationPair.EnglishToBengali:
                text = "en%7Cbn";
                break;
            case TranslationPair.EnglishToBulgarian:
                text = "en%7Cbg";
                break;
            case TranslationPair.EnglishToCatalan:
                text = "en%7Cca";
                break;
            case TranslationPair.EnglishToChineseSimplified:
                text = "en%7Czh-CN";
                break;
            case TranslationPair.EnglishToCzech:
                text = "en%7Ccs";
                break;
            case TranslationPair.EnglishToDanish:
                text = "en%7Cda";
                break;
            case TranslationPair.EnglishToDutch:
                text = "en%7Cnl";
                break;
            case TranslationPair.EnglishToEsperanto:
                text = "en%7Ceo";
                break;
            case TranslationPair.EnglishToEstonian:
                text = "en%7Cet";
                break;
            case TranslationPair.EnglishToFilipino:
                text = "en%7Ctl";
                break;
            case TranslationPair.EnglishToFinnish:
                text = "en%7Cfi";
                break;
            case TranslationPair.EnglishToGalician:
                text = "en%7Cgl";
                break;
            case TranslationPair.EnglishToGeorgian:
                text = "en%7Cka";
                break;
            case TranslationPair.EnglishToGreek:
                text = "en%7Cel";
                break;
            case TranslationPair.EnglishToGujarati:
                text = "en%7Cgu";
                break;
            case TranslationPair.EnglishToHaitianCreole:
                text = "en%7Cht";
                break;
            case TranslationPair.EnglishToHebrew:
                text = "en%7Ciw";
                break;
            case TranslationPair.EnglishToHindi:
                text = "en%7Chi";
                break;
            case TranslationPair.EnglishToHungarian:
                text = "en%7Chu";
                break;
            case TranslationPair.EnglishToIcelandic:
                text = "en%7Cis";
                break;
            case TranslationPair.EnglishToIndonesian:
                text = "en%7Cid";
                break;
            case TranslationPair.EnglishToIrish:
                text = "en%7Cga";
                break;
            case TranslationPair.EnglishToKannada:
                text = "en%7Ckn";
                break;
            case TranslationPair.EnglishToLao:
                text = "en%7Clo";
                break;
            case TranslationPair.EnglishToLatin:
                text = "en%7Cla";
                break;
            case TranslationPair.EnglishToLatvian:
                text = "en%7Clv";
                break;
            case TranslationPair.EnglishToLithuanian:
                text = "en%7Clt";
                break;
            case TranslationPair.EnglishToMacedonian:
                text = "en%7Cmk";
                break;
            case TranslationPair.EnglishToMalay:
                text = "en%7Cms";
                break;
            case TranslationPair.EnglishToMaltese:
                text = "en%7Cmt";
                break;
            case TranslationPair.EnglishToNorwegian:
                text = "en%7Cno";
                break;
            case TranslationPair.EnglishToPersian:
                text = "en%7Cfa";
                break;
            case TranslationPair.EnglishToPolish:
                text = "en%7Cpl";
                break;
            case TranslationPair.EnglishToRomanian:
                text = "en%7Cro";
                break;
            case TranslationPair.EnglishToRussian:
                text = "en%7Cru";
                break;
            case TranslationPair.EnglishToServian:
                text = "en%7Csr";
                break;
            case TranslationPair.EnglishToSlovak:
                text = "en%7Csk";
                break;
            case TranslationPair.EnglishToSlovenian:
                text = "en%7Csl";
                break;
            case TranslationPair.EnglishToSwahili:
                text = "en%7Csw";
                break;
            case TranslationPair.EnglishToSwedish:
                text = "en%7Csv";
                break;
            case TranslationPair.EnglishToTamil:
                text = "en%7Cta";
                break;
            case TranslationPair.EnglishToTelugu:
                text = "en%7Cte";
                break;
            case TranslationPair.EnglishToThai:
                text = "en%7Cth";
                break;
            case TranslationPair.EnglishToTurkish:
                text = "en%7Ctr";
                break;
            case TranslationPair.EnglishToUkrainian:
                text = "en%7Cuk";
                break;
            case TranslationPair.EnglishToUrdu:
                text = "en%7Cur";
                break;
            case TranslationPair.EnglishToVietnamese:
                text = "en%7Cvi";
                break;
            case TranslationPair.EnglishToWelsh:
                text = "en%7Ccy";
                break;
            case TranslationPair.EnglishToYiddish:
                text = "en%7Cyi";
                break;
            // Any value without its own case falls back to this StringTable value instead of
            // throwing. That includes an integer cast to TranslationPair outside the declared
            // members.
            default:
                text = StringTable.GetString2195();
                break;
        }
        // Translate creates a new fetcher for each call, then calls Load before GetContent on that
        // same instance.
        WebFetcher webService = new WebFetcher();
        // The request is built by plain concatenation: a fixed prefix, the trimmed input, a fixed
        // separator, then the language pair. The input is trimmed and URL-encoded here, so
        // characters such as '&', '#' or spaces reach the fetched address escaped. A null
        // textToTranslate throws at Trim before any request is made.
        webService.Load(StringTable.GetString2196() + Uri.EscapeDataString(textToTranslate.Trim()) + StringTable.GetString2197() + text);
        // Holds the whole fetched page. The steps below narrow it down to the translated fragment.
        string text2 = webService.GetContent();
        // A blank or whitespace-only response is treated as a failed fetch. It raises a plain
        // Exception with a fixed message instead of returning "". This lets callers tell it apart
        // from the empty string returned when parsing fails.
        if (text2.Trim() == "")
        {
            // The exception type is the base Exception, so a caller can only recognise this case
            // by comparing the message string.
            throw new Exception("NoInternetConnectionOrGoogleWebAvailable");
        }
        // All three extraction steps share one try block, so a marker missing at any step ends in
        // the catch below.
        try
        {
            // IndexOf returns -1 when the marker is absent, and Substring(-1) then throws
            // ArgumentOutOfRangeException, which is caught below. Otherwise text2 now begins with
            // the marker itself.
            text2 = text2.Substring(text2.IndexOf("onmouseout=\"this.style.backgroundColor='#fff'\">"));
            // Cuts everything from the first "</" to the end of the string. The marker contains no
            // "</", so this is the first closing tag after it. For example,
            // "onmouseout=...'#fff'\">Hallo</span>..." becomes "onmouseout=...'#fff'\">Hallo". If
            // there is no "</", Remove(-1, ...) throws and is caught below.
            text2 = text2.Remove(text2.IndexOf("</"), text2.Length - text2.IndexOf("</"));
            // Removing the marker leaves only the text that sat between it and the closing tag,
            // for example "Hallo". HTML entities in that text are not decoded, so something like
            // "&amp;" is returned as written.
            text2 = text2.Replace("onmouseout=\"this.style.backgroundColor='#fff'\">", "");
        }
        catch
        {
            // The bare catch swallows any exception from the extraction. A page whose layout lacks
            // the marker or a closing tag therefore yields an empty translation rather than an
            // error.
            return "";
        }
        // The fragment is returned as extracted, without trimming, so any surrounding whitespace
        // from the page stays in the result.
        return text2;
    }
}
