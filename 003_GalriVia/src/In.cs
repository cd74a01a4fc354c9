using System;
using System.IO;
using System.Text;
using System.Collections;
using System.Globalization;

/// <summary>
/// In is a library of basic input stream methods.
/// Input comes from the console, or from a stream opened with Open;
/// calls to Open can be nested and Close returns to the previous stream.
/// </summary>
public class In
{

    /// <summary>
    /// Sentinel for end of input. It is also kept in unboundedC so that every later Read keeps
    /// returning EOF.
    /// </summary>
    public const char EOF = (char)0xFFFF;        // end of file
    private const char UNDEFINED = '\uFFFE';     // undefined char
    private static bool success = true;

    private static System.IO.StreamReader r = null;    // the input stream
    private static char c = ' ';                   // for reading chars one-by-one
    /// <summary>
    /// A one-character pushback buffer. The token readers store the character that ended a token
    /// here, so the next read sees it.
    /// </summary>
    private static char unboundedC = UNDEFINED;    // unboundedC needed for parsing Strings
    private static NumberFormatInfo numberFormat = null;    // number format

    /// <summary>
    /// Parallel stacks that save the reader and its pushback character for each nested Open; Close
    /// pops both together.
    /// </summary>
    private static Stack streamStack = new Stack();
    private static Stack kUnboundedCStack = new Stack();

    public static bool Success
    {
        get { return success; }
    }

    public static void Open(string path)
    {
        try
        {
            // FileStream is given only FileMode.Open, so a missing file fails here, sets Success
            // false and keeps the current stream.
            Open(new System.IO.FileStream(path, FileMode.Open));
        }
        catch
        {
            success = false;
        }
    }

    // Open an input stream.
    public static void Open(System.IO.Stream s)
    {
        System.IO.StreamReader si = new System.IO.StreamReader(s);
        // The previous reader, which may be null for the console, is saved before this one
        // replaces it.
        streamStack.Push(r);
        kUnboundedCStack.Push(unboundedC);
        r = si;
        unboundedC = UNDEFINED;
        success = true;
    }

    ///
    /// Close the input stream
    ///
    public static void Close()
    {
        if (r != null)
            r.Close();
        if (streamStack.Count > 0)
        {
            r = (System.IO.StreamReader)streamStack.Pop();
            unboundedC = (char)kUnboundedCStack.Pop();
        }
        else
        {
            r = null;
            unboundedC = UNDEFINED;
        }
    }

    /// <summary>
    /// Treats every character at or below a space, including control characters, as whitespace. EOF
    /// is above a space, so it ends the loop.
    /// </summary>
    private static char GetFirstNonWhitespace()
    {
        char ch;
        do
        {
            ch = Read();
        }
        while (ch <= ' ');
        return ch;
    }

    private static string ReadDigits()
    {
        //      #
        //      # ReadDigits scans off a sequence of digits and optional sign and returns the
        //      # string.  The character after the digits is kept for the next read.
        //      # 
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        char ch = GetFirstNonWhitespace();

        if (ch == '-')
        {
            sb.Append(ch);
            ch = Read();
        }
        while (char.IsDigit(ch) == true)
        {
            sb.Append(ch);
            ch = Read();
        }
        unboundedC = ch;
        return sb.ToString();
    }

    private static string ReadFloatString()
    {
        //      #
        //      # ReadFloatString scans off the various forms of floating point numbers
        //      # and returns a string of the number.  The character after the number
        //      # is kept for the next read.
        //      #
        //      # float: {'+','-'}? digits+ [ '.' digit+]? [[e|E] [+|-]? digit+ ]?
        //      #

        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        char ch = GetFirstNonWhitespace();

        if (ch == '+' || ch == '-')
        {
            sb.Append(ch);
            ch = Read();
        }
        while (char.IsDigit(ch) == true)
        {
            sb.Append(ch);
            ch = Read();
        }
        if (ch == '.')
        {
            sb.Append(ch);
            ch = Read();
            while (char.IsDigit(ch) == true)
            {
                sb.Append(ch);
                ch = Read();
            }
        }
        if (ch == 'e' || ch == 'E')
        {
            sb.Append(ch);
            ch = Read();
            if (ch == '+' || ch == '-')
            {
                sb.Append(ch);
                ch = Read();
            }
            while (char.IsDigit(ch) == true)
            {
                sb.Append(ch);
                ch = Read();
            }
        }
        unboundedC = ch;
        return sb.ToString();
    }

    ///
    /// Returns the next input character, or EOF at the end of the stream.
    ///
    public static char Read()
    {
        // An EOF in the pushback buffer stays there, so reads past the end do not touch the stream
        // again.
        if (unboundedC != UNDEFINED)
        {
            c = unboundedC;
            if (unboundedC != EOF)
                unboundedC = UNDEFINED;
        }
        else
        {
            int r_in;
            if (null == r)
            {
                r_in = System.Console.Read();
            }
            else
            {
                r_in = r.Read();
            }
            if (r_in < 0)
            {
                c = EOF;
                unboundedC = EOF;
                success = false;
            }
            else
            {
                c = (char)r_in;
            }
        }
        return c;
    }

    ///
    ///  Return the int point following chars in the input stream.
    ///
    public static int ReadInt()
    {
        // An empty or sign-only token makes Convert throw, which gives 0 with Success false.
        string text = ReadDigits();
        try
        {
            success = true;
            return Convert.ToInt32(text);
        }
        catch
        {
            success = false;
            return 0;
        }
    }

    ///
    ///  Return the long point following chars in the input stream.
    ///
    public static long ReadLong()
    {
        string text = ReadDigits();
        try
        {
            success = true;
            return Convert.ToInt64(text);
        }
        catch
        {
            success = false;
            return 0;
        }
    }

    ///
    ///  Return the float point following chars in the input stream.
    ///
    public static float ReadFloat()
    {
        string text = ReadFloatString();
        try
        {
            success = true;
            // en-US formatting makes '.' the decimal point whatever the machine's culture is.
            return Convert.ToSingle(text, numberFormat);
        }
        catch
        {
            success = false;
            return 0.0F;
        }
    }

    ///
    ///  Return the double point following chars in the input stream.
    ///
    public static double ReadDouble()
    {
        string text = ReadFloatString();
        try
        {
            success = true;
            return Convert.ToDouble(text, numberFormat);
        }
        catch
        {
            success = false;
            return 0.0;
        }
    }

    ///
    /// Return the boolean following chars in the input stream.
    ///
    public static bool ReadBool()
    {
        string s = ReadKeyword();
        success = true;
        if (s == "true")
            return true;
        else if (s == "false")
            return false;
        else
        {
            success = false;
            return false;
        }
    }

    ///
    /// Returns the next keyword in the input stream: a letter or underscore
    /// followed by letters, digits or underscores.  Success is false if none is found.
    /// 
    public static string ReadKeyword()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        char ch = GetFirstNonWhitespace();
        if (char.IsLetter(ch) || ch == '_')
        {
            sb.Append(ch);
            ch = Read();
            while (char.IsLetterOrDigit(ch) || ch == '_')
            {
                sb.Append(ch);
                ch = Read();
            }
        }
        unboundedC = ch;
        success = (sb.Length > 0);
        return sb.ToString();
    }

    ///
    /// Reads a string enclosed by double-quotes.  Success is false if the
    /// opening or the closing double-quote is missing.
    ///
    public static string ReadString()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        char ch = GetFirstNonWhitespace();
        if (ch == '"')
        {
            ch = Read();
            while (ch != EOF && ch != '"')
            {
                sb.Append(ch);
                ch = Read();
            }
            if (ch == '"')
            {
                success = true;
                ch = Read();
            }
            else
            {
                success = false;
            }
        }
        else
            success = false;

        unboundedC = ch;
        return sb.ToString();
    }

    ///
    /// Returns the next sequence of non-whitespace chars unless it cannot. 
    ///
    public static string ReadWord()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        char ch = GetFirstNonWhitespace();
        while ((ch > ' ') && (ch != EOF))
        {
            sb.Append(ch);
            ch = Read();
        }
        unboundedC = ch;
        success = (sb.Length > 0);
        return sb.ToString();
    }

    ///
    /// Returns the next line in the input stream, unless it cannot. 
    /// In this case success is false.
    ///
    public static string ReadLine()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        // Stops at '\r' or '\n'; after '\r' a following '\n' is consumed, any other character is
        // kept for the next read.
        char ch = Read();

        success = (ch != EOF);

        while (ch != EOF && ch != '\r' && ch != '\n')
        {
            sb.Append(ch);
            ch = Read();
        }
        // now skip over new line
        if (ch == '\r')
        {
            ch = Read();
            unboundedC = (ch == '\n') ? UNDEFINED : ch;
        }
        else
            unboundedC = UNDEFINED;
        return sb.ToString();
    }

    ///
    /// Returns the remainder of the characters in the current input stream
    ///
    public static string ReadAll()
    {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        char ch = Read();

        // Loops until Read returns EOF, so the EOF character is not appended.
        while (ch != EOF)
        {
            sb.Append(ch);
            ch = Read();
        }
        unboundedC = EOF;
        success = true;
        return sb.ToString(); ;
    }

    ///
    /// Return the next non-whitespace char without consuming it.
    ///
    public static char Peek()
    {
        char ch = (char)GetFirstNonWhitespace();
        unboundedC = ch;
        return ch;
    }

    #region public instantiation methods
    static In()
    {
        success = true;
        r = null;
        c = ' ';
        unboundedC = UNDEFINED;
        numberFormat = null;
        streamStack = new System.Collections.Stack();
        kUnboundedCStack = new System.Collections.Stack();

        // An in class is sort of a singleton - since all members are static
        numberFormat = new CultureInfo("en-US").NumberFormat;
    }
    #endregion

}
