/*
 * Static helpers for producing and checking XML text: name-character checks, escaping,
 * control-character replacement, UUID shape checks, per-element attribute rules, name-case
 * conversion and parsing of one name=value item. The static constructor fills two 256-entry lookup
 * tables. IsNameStartChar and IsNameChar consult these tables for characters up to 255 and fall
 * back to explicit code ranges above that, and IsValidName and IsValidNcName build on those two
 * checks. The element and attribute names in IsAllowedAttribute, and the escape text in
 * EscapeXmlString, come from Resources.StringTable by numeric id.
 */
using System;
using System.Text;
namespace XmlUtilities
{
    internal class XmlHelper
        : ObjectBase
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static XmlHelper()
        {
            Bootstrap.Bootstrapper.Initialize();
UuidLength = 36;
// The tables must exist before any name check runs; as this is the static constructor, the runtime
// finishes it before any static member of the class is used.
InitializeCharTables();
}
/// <summary>
/// IsValidUuid requires exactly this total length: 32 non-dash characters plus four dashes.
/// </summary>
public static readonly int UuidLength;
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private XmlHelper()
        {
            Bootstrap.Bootstrapper.Initialize();
}
[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static string ToHyphenatedCase(string name)
        {
            // A name equal to the string-table value with this id is returned unchanged, and all
            // conversion is skipped.
            if (Resources.StringTable.GetString(44180).Equals(name))
            {
                return name;
            }
            // segment is one more than the number of separators seen so far. Only characters in
            // the second segment are upper-cased and all others are lower-cased. Example:
            // "Foo_bar_Baz" becomes "foo-BAR-baz".
            int segment = 1;
            StringBuilder builder = new System.Text.StringBuilder();
            for (int i = 0; i < name.Length; ++i)
            {
                char c = name[i];
                switch (c)
                {
                    // Spaces are dropped and do not start a new segment.
                    case ' ':
                        continue;
                    case '_':
                    // Underscore and hyphen both become one hyphen each, so consecutive separators
                    // are kept one for one and each still advances segment.
                    case '-':
                    {
                        builder.Append('-');
                        ++segment;
                        continue;
                    }
                    default:
                    {
                        builder.Append((segment
                            == 2)
                            ? char.ToUpper(name[i])
                            : char.ToLower(name[i]));
                        break;
                    }
                }
            }
            return builder.ToString();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static string[] ParseNameValuePair(string text)
        {
            // Expects a first character that is skipped, an optional '?' after it, the name up to
            // the first '=', a quote character right after '=', and two trailing characters that
            // are never copied into the value.
            int equalsIndex = text.IndexOf('=');
            int index = 1;
            if (text[index] == '?')
            {
                ++index;
            }
            string name = text.Substring(index, equalsIndex - index);
            index = equalsIndex + 1;
            char quote = text[index++];
            int end = text.Length - 2;
            StringBuilder value = new System.Text.StringBuilder(end - equalsIndex);
            // Each character is copied, and a quote character that follows it is skipped, so a
            // doubled quote yields one. Example: "<?a='b''c'?>" gives equalsIndex 3, name "a", the
            // quote at 4 and end 10. The loop copies b, ' and c and skips the closing quote at 9,
            // giving ["a", "b'c"].
            while (index < end)
            {
                value.Append(text[index]);
                if (text[++index] == quote)
                {
                    ++index;
                }
            }
            string[] result = new string[2];
            result[0] = name;
            result[1] = value.ToString();
            return result;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsAllowedAttribute(string element, string attribute)
        {
            // Each known element has its own rule. Some elements list the attributes they permit,
            // some list the ones they forbid and allow everything else, and some allow every
            // attribute. An element matching none of the ids gives false. The comparisons are
            // ordinal and case-sensitive, and a null element or attribute never matches.
            bool allowed = false;
            if (Resources.StringTable.GetString(100986).Equals(element))
            {
                allowed = Resources.StringTable.GetString(101054).Equals(attribute)
                    || Resources.StringTable.GetString(101076).Equals(attribute);
            }
            else if (Resources.StringTable.GetString(42040).Equals(element))
            {
                allowed = Resources.StringTable.GetString(101102).Equals(attribute)
                    || Resources.StringTable.GetString(101128).Equals(attribute)
                    || Resources.StringTable.GetString(101162).Equals(attribute)
                    || Resources.StringTable.GetString(101186).Equals(attribute)
                    || Resources.StringTable.GetString(101210).Equals(attribute)
                    || Resources.StringTable.GetString(101246).Equals(attribute);
            }
            else if (Resources.StringTable.GetString(101278).Equals(element))
            {
                allowed = Resources.StringTable.GetString(101338).Equals(attribute)
                    || Resources.StringTable.GetString(101364).Equals(attribute)
                    || Resources.StringTable.GetString(101390).Equals(attribute)
                    || Resources.StringTable.GetString(56114).Equals(attribute)
                    || Resources.StringTable.GetString(56086).Equals(attribute);
            }
            else if (Resources.StringTable.GetString(101416).Equals(element))
            {
                // This check is negated, so for this element every attribute except these three is
                // allowed.
                allowed = !(Resources.StringTable.GetString(101478).Equals(attribute)
                    || Resources.StringTable.GetString(101524).Equals(attribute)
                    || Resources.StringTable.GetString(101550).Equals(attribute));
            }
            else if (Resources.StringTable.GetString(101582).Equals(element))
            {
                // Likewise, every attribute except this one is allowed for this element.
                allowed = !Resources.StringTable.GetString(101644).Equals(attribute);
            }
            else if (Resources.StringTable.GetString(101680).Equals(element))
            {
                allowed = true;
            }
            else if (Resources.StringTable.GetString(101750).Equals(element))
            {
                allowed = Resources.StringTable.GetString(101822).Equals(attribute);
            }
            else if (Resources.StringTable.GetString(101866).Equals(element))
            {
                allowed = Resources.StringTable.GetString(101958).Equals(attribute)
                    || Resources.StringTable.GetString(101984).Equals(attribute)
                    || Resources.StringTable.GetString(102018).Equals(attribute);
            }
            else if (Resources.StringTable.GetString(102056).Equals(element)
                || Resources.StringTable.GetString(102130).Equals(element)
                || Resources.StringTable.GetString(102196).Equals(element)
                || Resources.StringTable.GetString(102260).Equals(element)
                || Resources.StringTable.GetString(102330).Equals(element)
                || Resources.StringTable.GetString(102394).Equals(element)
                || Resources.StringTable.GetString(102466).Equals(element))
            {
                allowed = true;
            }
            return allowed;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsValidUuid(string value)
        {
            // Only the dash count, the dash positions and the total length are checked, and other
            // characters are not examined. Example: a 36-character string with dashes at indexes
            // 8, 13, 18 and 23 passes.
            bool valid = true;
            int dashCount = 0;
            if (value == null)
            {
                return false;
            }
            int i;
            for (i = 0; i < value.Length; ++i)
            {
                if (value[i] == '-')
                {
                    ++dashCount;
                    bool atDashPosition;
                    // Once a misplaced dash clears valid, it stays false for the rest of the loop.
                    if (valid)
                    {
                        switch (i)
                        {
                            case 8:
                            case 13:
                            case 18:
                            case 23:
                            {
                                atDashPosition = true;
                                break;
                            }
                            default:
                            {
                                atDashPosition = false;
                                break;
                            }
                        }
                    }
                    else
                    {
                        atDashPosition = false;
                    }
                    valid = atDashPosition;
                }
            }
            // After the loop i equals value.Length, so this compares the length with UuidLength.
            return valid && 4 == dashCount && XmlHelper.UuidLength == i;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static bool IsValidName(string name)
        {
            // An empty name returns true, because neither the first-character test nor the loop
            // runs.
            if (name.Length > 0 && !XmlHelper.IsNameStartChar(name[0]))
            {
                return false;
            }
            for (int i = 1; i < name.Length; ++i)
            {
                if (!XmlHelper.IsNameChar(name[i]))
                {
                    return false;
                }
            }
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static bool IsValidNcName(string name)
        {
            if (name.Length > 0)
            {
                // Works like IsValidName but also rejects a colon in every position, since the
                // tables count ':' as a name start character.
                if (!XmlHelper.IsNameStartChar(name[0]) || name[0] == ':')
                {
                    return false;
                }
            }
            for (int i = 1; i < name.Length; ++i)
            {
                if (!XmlHelper.IsNameChar(name[i]) || name[i] == ':')
                {
                    return false;
                }
            }
            return true;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static bool IsInvalidXmlChar(char c)
        {
            // True only for control characters 0–31 and 127 other than tab, line feed and carriage
            // return; every other character, including all above 127, counts as valid here.
            if (c <= 31 || c == 127)
            {
                if (!(c == '\t' || c == '\n'))
                {
                    return c != '\r';
                }
            }
            return false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static string EscapeXmlString(string text, bool escapeQuotes, bool escapeWhitespace)
        {
            // The first pass only looks for a character that needs escaping and stops at the first
            // one. If none is found, the input instance is returned as it is and no copy is made.
            bool needsEscape = false;
            int i;
            for (i = 0; i < text.Length; ++i)
            {
                char current = text[i];
                switch (current)
                {
                    case '<':
                    case '>':
                    case '&':
                    {
                        needsEscape = true;
                        break;
                    }
                    case '"':
                    {
                        needsEscape = escapeQuotes;
                        break;
                    }
                    default:
                    {
                        // Tab, line feed and carriage return count only when escapeWhitespace is
                        // set, just as a double quote counts only when escapeQuotes is set.
                        needsEscape = escapeWhitespace && (current == '\t' || current == '\n' || current == '\r');
                        break;
                    }
                }
                if (needsEscape)
                {
                    break;
                }
            }
            if (!needsEscape)
            {
                return text;
            }
            // One third more than the input length is only a starting capacity, and the builder
            // grows if the escapes need more.
            StringBuilder builder = new System.Text.StringBuilder(text.Length * 4 / 3);
            for (int index = 0; index < text.Length; ++index)
            {
                char c = text[index];
                // Whitespace is handled before the switch. When escapeWhitespace is set, each such
                // character is written as a string-table prefix, its char code formatted with a
                // string-table format and upper-cased, and a ';'.
                if (escapeWhitespace && (c == '\t' || c == '\n' || c == '\r'))
                {
                    builder.Append(Resources.StringTable.GetString(1004));
                    int code = c;
                    builder.Append(
                        code.ToString(
                            Resources.StringTable.GetString(110)).ToUpper());
                    builder.Append(';');
                    continue;
                }
                switch (c)
                {
                    case '<':
                        builder.Append(Resources.StringTable.GetString(916));
                        break;
                    case '>':
                        builder.Append(Resources.StringTable.GetString(928));
                        break;
                    case '&':
                        builder.Append(Resources.StringTable.GetString(940));
                        break;
                    case '"':
                        // A double quote is written as one of two string-table values, chosen by
                        // escapeQuotes.
                        builder.Append(
                            escapeQuotes
                            ? Resources.StringTable.GetString(954)
                            : Resources.StringTable.GetString(970));
                        break;
                    default:
                        builder.Append(c);
                        break;
                }
            }
            return builder.ToString();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
internal static string ReplaceInvalidXmlChars(string text)
        {
            // Each invalid character becomes a space, so the result keeps the input's length and
            // character positions.
            StringBuilder builder = new System.Text.StringBuilder(text);
            for (int i = 0; i < builder.Length; ++i)
            {
                if (XmlHelper.IsInvalidXmlChar(builder[i]))
                {
                    builder[i] = ' ';
                }
            }
            return builder.ToString();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static bool IsNameStartChar(char c)
        {
            // Characters up to 255 are answered by the table and higher ones by the code ranges
            // below. Example: 'é' (233) is in 216–246, so it is true, while '×' (215) is false.
            if (c <= 255 && (XmlHelper.nameStartChars[c]))
            {
                return true;
            }
            if (c >= 256 && c <= 767 || c >= 880 && c <= 893 || (c >= 895 && c <= 8191 || c >= 8204 && c <= 8205) || (c >= 8304 && c <= 8591 || c >= 11264 && c <= 12271 || (c >= 12289 && c <= 55295 || c >= 63744 && c <= 64975)) || (c >= 65008 && c <= 65533 || c >= 65536 && c <= 983039))
            {
                return true;
            }
            return false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static bool IsNameChar(char c)
        {
            if (c <= 255 && (XmlHelper.nameChars[c]))
            {
                return true;
            }
            // Every name start character is also a name character; beyond those, code ranges
            // 768–879 and 8255–8256 are added.
            if (XmlHelper.IsNameStartChar(c))
            {
                return true;
            }
            if (c >= 768 && c <= 879 || c >= 8255 && c <= 8256)
            {
                return true;
            }
            return false;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
private static void InitializeCharTables()
        {
            XmlHelper.nameChars = new bool[256];
            XmlHelper.nameStartChars = new bool[256];
            for (char c = (char)0;
                c < (XmlHelper.nameChars).Length;
                c = (char)(c + 1))
            {
                // Start characters are ':', A–Z, '_', a–z and the Latin-1 letters 192–214, 216–246
                // and 248–255; 215 and 247 are left out.
                XmlHelper.nameStartChars[c]
                    = c == 58
                    || 65 <= c && c <= 90
                    || c == 95
                    || 97 <= c && c <= 122
                    || 192 <= c && c <= 214
                    || 216 <= c && c <= 246
                    || 248 <= c;
                // Name characters add '-', '.', the digits 0–9 and 183 to the start set, so '5',
                // for example, is a name character but not a start character.
                XmlHelper.nameChars[c]
                    = XmlHelper.nameStartChars[c]
                    || c == 45
                    || c == 46
                    || 48 <= c && c <= 57
                    || c == 183;
            }
        }
/// <summary>
/// Both tables have 256 entries indexed by char value and are filled once by InitializeCharTables.
/// </summary>
private static bool[] nameStartChars;
private static bool[] nameChars;
    }
}
