/*
 * Resolves font names case-insensitively to installed font families and builds Font objects whose
 * style is moved to one the family supports. It also answers whether a name appears in a
 * resource-based blacklist. The family table is built once, in the static constructor, from the
 * installed families. The blacklist is loaded on its first query from the current culture's
 * resource set, with an en-US fallback, and is not reloaded afterwards.
 */
using System;
using System.Collections;
using System.Drawing;
using ILOG.Views;
using TalraBex.ConfigLibrary;
using System.Reflection;
using System.Globalization;
using System.Resources;
using Trace = TalraBex.Utils.Trace;

namespace TalraBex.Common {
/// <summary>
/// A helper class to manage fonts
/// </summary>
public class FontHelper {
    /// <summary>
    /// Keys are lowercased names. When two installed families share a lowercased name, the later
    /// one replaces the earlier entry with a FontFamily created from its name.
    /// </summary>
    static FontHelper() {
        Trace.Trace.Write(TalraBex.Utils.Trace.eTraceLevel.TRACE_ENTRY, "Entry: FontHelper.FontHelper()");
        mFontFamilies = new Hashtable();
        FontFamily[] fontFamilies = FontFamily.Families;
        for (int i=0; i<fontFamilies.Length; i++) {
            FontFamily family = fontFamilies[i];
            if (mFontFamilies.ContainsKey(family.Name.ToLower())) {
                mFontFamilies.Remove(family.Name.ToLower());
                mFontFamilies.Add(family.Name.ToLower(), new FontFamily(family.Name));
            }
            else {
                mFontFamilies.Add(family.Name.ToLower(), family);
            }
        }
        Trace.Trace.Write(TalraBex.Utils.Trace.eTraceLevel.TRACE_ENTRY, "Exit: FontHelper.FontHelper()");
    }
    /// <summary>
    /// A null or unknown name, or a style the family supports, returns xiFontStyle unchanged.
    /// Otherwise the first supported style found in ascending flag order is returned, so Regular
    /// (0) is tried first. If no combination is supported, the requested style is kept.
    /// </summary>
    public static FontStyle Style(string xiFontName, FontStyle xiFontStyle) {
        Trace.Trace.Write(TalraBex.Utils.Trace.eTraceLevel.TRACE_ENTRY, "Entry: FontHelper.FontStyle()");
        FontStyle newStyle = xiFontStyle;
        if (xiFontName != null) {
            FontFamily family = mFontFamilies[xiFontName.ToLower()] as FontFamily;
            if (family != null) {
                if (!family.IsStyleAvailable(xiFontStyle)) {
                    // Bold 1 | Italic 2 | Regular 0 | Strikeout 8 | Underline 4 gives 15, so the
                    // loop tries all 16 flag combinations.
                    int max = ((int)FontStyle.Bold | (int)FontStyle.Italic | (int)FontStyle.Regular | (int)FontStyle.Strikeout | (int)FontStyle.Underline);
                    for (int val = 0; val <= max; val++) {
                        if (family.IsStyleAvailable((FontStyle)val)) {
                            newStyle = (FontStyle)val;
                            break;
                        }
                    }
                }
            }
            Trace.Trace.Write(TalraBex.Utils.Trace.eTraceLevel.TRACE_ENTRY, "Exit: FontHelper.FontStyle()");
        }
        return newStyle;
    }
    /// <summary>
    /// The flags are ORed onto Regular (0), then passed through Style so an unsupported combination
    /// is replaced. A null or empty name switches to CustomSettings' default name and default size,
    /// so xiFontSize is ignored in that case.
    /// </summary>
    public static Font FontFromProperties(string xiFontName,
                                          float xiFontSize,
                                          bool xiBold,
                                          bool xiItalic,
                                          bool xiUnderline,
                                          bool xiStrikeOut) {
        Trace.Trace.Write(TalraBex.Utils.Trace.eTraceLevel.TRACE_ENTRY, "Entry: FontHelper.FontFromAppearance()");
        Font font = null;
        FontStyle style = FontStyle.Regular;
        if (xiBold) {
            style = style | FontStyle.Bold;
        }
        if (xiItalic) {
            style = style | FontStyle.Italic;
        }
        if (xiUnderline) {
            style = style | FontStyle.Underline;
        }
        if (xiStrikeOut) {
            style = style | FontStyle.Strikeout;
        }
        if (xiFontName != null && xiFontName != "") {
            font = new Font(xiFontName, xiFontSize, Style(xiFontName, style));
        }
        else {
            font = new Font(CustomSettings.Font.DefaultFontName, CustomSettings.Font.DefaultFontSize, Style(CustomSettings.Font.DefaultFontName, style));
        }
        Trace.Trace.Write(TalraBex.Utils.Trace.eTraceLevel.TRACE_ENTRY, "Entry: ActionListOverTimeGrid.FontFromAppearance()");
        return font;
    }
    /// <summary>
    /// Only resource entries whose value is exactly "BLACKLIST" are listed, by key, without
    /// duplicates. Lookup is an exact, case-sensitive string match on the name.
    /// </summary>
    public static bool FontIsOnBlackList(string xiName) {
        if (mBlacklist == null) {
            mBlacklist = new ArrayList();
            ResourceManager manager = new ResourceManager("TalraBex.Common.FontBlacklist", typeof(FontHelper).Assembly);
            CultureInfo info = new CultureInfo(CultureInfo.CurrentCulture.LCID);
            ResourceSet set = manager.GetResourceSet(info, true, true);
            IDictionaryEnumerator resourceEnumerator = set.GetEnumerator();
            if (resourceEnumerator.MoveNext()) {
                resourceEnumerator.Reset();
            }
            else {
                    set = manager.GetResourceSet(new CultureInfo("en-US"), true, true);
                    resourceEnumerator = set.GetEnumerator();
            }
            while (resourceEnumerator.MoveNext()) {
                string currentDesc = (string)resourceEnumerator.Key;
                if (!mBlacklist.Contains(currentDesc) && ((string)resourceEnumerator.Value) == "BLACKLIST") {
                    mBlacklist.Add(currentDesc);
                }
            }
        }
        return mBlacklist.Contains(xiName);
    }

    /// <summary>
    /// Keyed by lowercased family name, and filled once by the static constructor.
    /// </summary>
    protected static Hashtable mFontFamilies;
    protected static ArrayList mBlacklist;
}

}
