/*
 * Defines how generated documentation comments may continue after a tag, after a line break and
 * after the body text, for XML and Doxygen styles and for entry, group and single tags. Each
 * choice is listed twice: once as a FollowWith array of option values, and once as a string array
 * of phrases naming the same options in the same order. A language table pairs display names with
 * file extensions.
 */
using System.Windows.Forms;

namespace FenlaLia {
    public partial class PrefsForm : Form {

        /// <summary>
        /// The possible options for XML entry follow.
        /// </summary>
        enum FollowWith {
            /// <summary>
            /// Nothing is pinned to 0, and the later members take 1 to 4 in declared order:
            /// Space=1, Indent=2, AlignColumn=3, Newline=4. The arrays below list them in other
            /// orders, so a position in a list is not the enum value.
            /// </summary>
            Nothing=0,
            Space,
            Indent,
            /// <summary>
            /// What this value means depends on the list that holds it. In the newline lists it
            /// aligns text with the start of the previous line. In the body lists it adds a newline
            /// and indents the closing tag to the text column.
            /// </summary>
            AlignColumn,
            Newline,
        }

        /// <summary>
        /// Constant values for the content of commenting comboboxes.
        /// </summary>
        private static readonly FollowWith[] cXmlEntryFollowTagOpts = {
            FollowWith.Nothing, FollowWith.Space, FollowWith.Indent, FollowWith.Newline
        };
        /// <summary>
        /// Each Names array matches its Opts partner in length and order, so entry i describes
        /// option i. An option added to one array needs a phrase at the same position in the other.
        /// </summary>
        private static readonly string[] cXmlEntryFollowTagNames = {
            "nothing.", "a space character.", "a tab character.", "a newline."
        };
        private static readonly FollowWith[] cXmlEntryFollowNewlineOpts = {
            FollowWith.Nothing, FollowWith.Space, FollowWith.Indent, FollowWith.AlignColumn
        };
        /// <summary>
        /// In the newline lists, Nothing is described as left-aligning the text after a line break,
        /// not as emitting nothing.
        /// </summary>
        private static readonly string[] cXmlEntryFollowNewlineNames = {
            "left-align the text.", "indent the text (one space).",
            "indent the text (one tabstop).", "align the text with the start of the previous line."
        };
        /// <summary>
        /// Newline sits at index 3 and AlignColumn at index 4, the reverse of their enum values 4
        /// and 3. For example, selecting position 4 must be mapped through this array to
        /// AlignColumn (3), not cast to FollowWith 4.
        /// </summary>
        private static readonly FollowWith[] cXmlEntryFollowBodyOpts = {
            FollowWith.Nothing, FollowWith.Space, FollowWith.Indent, FollowWith.Newline,
            FollowWith.AlignColumn
        };
        private static readonly string[] cXmlEntryFollowBodyNames = {
            "nothing.", "a space character.",
            "a tab character.", "a newline.",
            "a newline, and indent the end </tag> to the same column as the text."
        };

        private static readonly FollowWith[] cXmlGroupFollowTagOpts = {
            FollowWith.Nothing, FollowWith.Space, FollowWith.Indent, FollowWith.Newline
        };
        private static readonly string[] cXmlGroupFollowTagNames = {
            "nothing.", "a space character.", "a tab character.", "a newline."
        };
        private static readonly FollowWith[] cXmlGroupFollowNewlineOpts = {
            FollowWith.Nothing, FollowWith.Space, FollowWith.Indent, FollowWith.AlignColumn
        };
        private static readonly string[] cXmlGroupFollowNewlineNames = {
            "left-align the text.", "indent the text (one space).",
            "indent the text (one tabstop).", "align the text with the start of the previous line."
        };
        private static readonly FollowWith[] cXmlGroupFollowBodyOpts = {
            FollowWith.Nothing, FollowWith.Space, FollowWith.Indent, FollowWith.Newline,
            FollowWith.AlignColumn
        };
        private static readonly string[] cXmlGroupFollowBodyNames = {
            "nothing.", "a space character.",
            "a tab character.", "a newline.",
            "a newline, and indent the end </tag> to the same column as the text."
        };

        /// <summary>
        /// The single-tag XML lists stop at Indent and offer no Newline option, leaving three
        /// entries each.
        /// </summary>
        private static readonly FollowWith[] cXmlSingleFollowTagOpts = {
            FollowWith.Nothing, FollowWith.Space, FollowWith.Indent
        };
        private static readonly string[] cXmlSingleFollowTagNames = {
            "nothing.", "a space character.", "a tab character."
        };
        private static readonly FollowWith[] cXmlSingleFollowBodyOpts = {
            FollowWith.Nothing, FollowWith.Space, FollowWith.Indent
        };
        private static readonly string[] cXmlSingleFollowBodyNames = {
            "nothing.", "a space character.", "a tab character."
        };

        /// <summary>
        /// The Doxygen tag lists start at Space, so index 0 maps to Space (1) rather than Nothing.
        /// Index 2 is Newline (4).
        /// </summary>
        private static readonly FollowWith[] cDoxyEntryFollowTagWithOpts = {
            FollowWith.Space, FollowWith.Indent, FollowWith.Newline
        };
        private static readonly string[] cDoxyEntryFollowTagWithNames = {
            "a space character.", "a tab character.", "a newline."
        };
        private static readonly FollowWith[] cDoxyEntryFollowNewlineOpts = {
            FollowWith.Nothing, FollowWith.Space, FollowWith.Indent, FollowWith.AlignColumn
        };
        private static readonly string[] cDoxyEntryFollowNewlineNames = {
            "left-align the text.", "indent the text (one space).",
            "indent the text (one tabstop).", "align the text with the start of the previous line."
        };
        /// <summary>
        /// The Doxygen body lists hold only Nothing, so each one has a single entry.
        /// </summary>
        private static readonly FollowWith[] cDoxyEntryFollowBodyOpts = {
            FollowWith.Nothing
        };
        private static readonly string[] cDoxyEntryFollowBodyNames = {
            "nothing."
        };

        private static readonly FollowWith[] cDoxyGroupFollowTagOpts = {
            FollowWith.Space, FollowWith.Indent, FollowWith.Newline
        };
        private static readonly string[] cDoxyGroupFollowTagNames = {
            "a space character.", "a tab character.", "a newline."
        };
        private static readonly FollowWith[] cDoxyGroupFollowNewlineOpts = {
            FollowWith.Nothing, FollowWith.Space, FollowWith.Indent, FollowWith.AlignColumn
        };
        private static readonly string[] cDoxyGroupFollowNewlineNames = {
            "left-align the text.", "indent the text (one space).",
            "indent the text (one tabstop).", "align the text with the start of the previous line."
        };
        private static readonly FollowWith[] cDoxyGroupFollowBodyOpts = {
            FollowWith.Nothing
        };
        private static readonly string[] cDoxyGroupFollowBodyNames = {
            "nothing."
        };

        /// <summary>
        /// A single Doxygen tag may be followed only by Space or Indent, which gives two entries.
        /// </summary>
        private static readonly FollowWith[] cDoxySingleFollowTagOpts = {
            FollowWith.Space, FollowWith.Indent
        };
        private static readonly string[] cDoxySingleFollowTagNames = {
            "a space character.", "a tab character."
        };
        private static readonly FollowWith[] cDoxySingleFollowBodyOpts = {
            FollowWith.Nothing
        };
        private static readonly string[] cDoxySingleFollowBodyNames = {
            "nothing."
        };

        /// <summary>
        /// Holds alternating pairs: an even index has a language name and the next odd index has
        /// its extensions joined, each beginning with a dot. For example, index 10 is "TypeScript"
        /// and index 11 is ".ts". Seven languages give fourteen strings, so the length must stay
        /// even.
        /// </summary>
        private static string[] mLangList = { "C#", ".cs",
            "C and C++", ".h.hpp.hxx.chh.hh.c.cpp.cxx.cc.ino",
            "Visual Basic", ".vb.vba.asp.bas",
            "Java", ".java.j.jav",
            "JavaScript", ".js.jsp.jscript.es.jse.wsf.wsc.as",
            "TypeScript", ".ts",
            "Python", ".py"
        };

        /// <summary>
        /// Sixteen preset colours as packed integers, the first eight dark and the last eight light.
        /// </summary>
        private static int[] mCustomColours = {
            0x563A2C, 0x4D462F, 0x214123, 0x294F56,
            0x18185A, 0x452750, 0x522942, 0x623133,
            0xD9BEB5, 0xD1CAAB, 0xC2E2C5, 0xC2E7E9,
            0xD8DAEF, 0xDED0EE, 0xF8DEEF, 0xFCDEDA,
        };
    }
}
