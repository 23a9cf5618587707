/*
 * Turns a record's text field, made of lines of the form key, colon and tab, then value, into a
 * dictionary that is read and updated by name, and writes the rebuilt text back to the record.
 * Parsing is lazy: it happens on the first GetValue, SetValue or MergeValue call. Until then,
 * StringFeld returns the record's raw text.
 */
using System.Text;

namespace MeldaVex.DBConnection;

public class StringFeldHandler
{
    private readonly IStringFeldRecord record;
    /// <summary>
    /// Stays null while the record's text is null. Every access path checks for this case.
    /// </summary>
    private Dictionary<string, string> stringList;

    public StringFeldHandler(IStringFeldRecord strFeldRec)
    {
        record = strFeldRec;
    }

    public string StringFeld
    {
        get
        {
            if (stringList == null)
            {
                return record.Stringfeld;
            }
            StringBuilder stringBuilder = new();

            foreach (KeyValuePair<string, string> p in stringList)
            {
                // AppendLine ends lines with Environment.NewLine. Parsing splits on "\n" and trims
                // the end of each value, so a line such as "a:\tb\r\n" reads back as key "a" and
                // value "b".
                stringBuilder.AppendLine(p.Key + ":\t" + p.Value);
            }
            return stringBuilder.ToString();
        }
    }

    public object GetValue(string name)
    {
        if (stringList == null)
        {
            SplitStringFeld();
        }

        // Needed because parsing leaves the dictionary null when the record has no text.
        if (stringList == null || !stringList.TryGetValue(name, out string result))
        {
            return null;
        }

        return result;
    }

    public void SetValue(string name, string wert)
    {
        if (stringList == null)
        {
            SplitStringFeld();
        }
        if (stringList == null)
        {
            stringList = new Dictionary<string, string>();
        }
        if (!stringList.ContainsKey(name))
        {
            stringList.Add(name, wert);
        }
        else
        {
            stringList[name] = wert;
        }

        // Every change writes the complete rebuilt text back to the record's Stringfeld property.
        record.SetValue(nameof(record.Stringfeld), StringFeld);
    }
    /// <summary>
    /// Merges key-value text into the cached dictionary and returns the combined text without
    /// writing it to the record. A null value returns the current value's text unchanged. When the
    /// record has no text, the value is returned as given.
    /// </summary>
    public string MergeValue(object currentValue, object value)
    {
        if (value == null)
        {
            return currentValue == null ? null : currentValue.ToString();
        }

        if (stringList == null)
        {
            SplitStringFeld();
        }

        if (stringList == null)
        {
            return value.ToString();
        }

        foreach (KeyValuePair<string, string> part in InternalSplitString(value.ToString()))
        {
            if (stringList.ContainsKey(part.Key))
            {
                stringList[part.Key] = part.Value;
            }
            else
            {
                stringList.Add(part.Key, part.Value);
            }
        }

        return StringFeld;
    }

    private void SplitStringFeld()
    {
        if (record.Stringfeld != null)
        {
            stringList = InternalSplitString(record.Stringfeld);
        }
    }
    private Dictionary<string, string> InternalSplitString(string str)
    {
        // Lines without exactly one colon-tab separator are dropped, including values that contain
        // another separator. A repeated key makes ToDictionary throw.
        return str.Split(["\n"], StringSplitOptions.RemoveEmptyEntries)
                                .Select(p => p.Split(new[] { ":\t" }, StringSplitOptions.None)).
                                Where(static part => part.Length == 2).ToDictionary(static split => split[0], static split => split[1].TrimEnd());
    }
}
