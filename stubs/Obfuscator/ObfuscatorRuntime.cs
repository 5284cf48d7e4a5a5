// Stand-in for the obfuscator's runtime that the project's files call. The hidden strings are not in
// the commit and none is decoded here: each lookup returns a marker made only from its arguments, so
// that different ids give different texts. The start-up calls do nothing.
namespace tEmJcLITC8aeWAqhPA
{
    public static class GOZuFrNRq1XKEntOOO
    {
        public static string RKjsGMCY9(int id) { return "[s" + id + "]"; }
    }
}

namespace shukHIH51G8MGYO6l6
{
    public static class o2gnkm49wKAohVBvNL
    {
        public static void K01vd6OzEs6yd() { }
        public static void apJ6PADzhKIUJ() { }
        public static void lsBRHnFzOkULO() { }
    }
}

namespace Localization
{
    public static class LocalizedStrings
    {
        public static string zNyWFSHl1P(int id) { return "[l" + id + "]"; }
    }
}

public static class StringTable
{
    public static string Get(int id) { return "[t" + id + "]"; }
}

public static class SkLightCrypter
{
    public static string Generate(int table, int id) { return "[g" + table + "." + id + "]"; }
}

public static class Конвертер
{
    public static string Decode(int id) { return "[d" + id + "]"; }
}

public static class Base64
{
    public static string Decode(string text) { return "[b" + text + "]"; }
}

public static class EncodedStrings
{
    public static class Table
    {
        public static string Decode(int id) { return "[e" + id + "]"; }
    }
}

public static class StringDecoder
{
    public static string Get(int id) { return "[c" + id + "]"; }
}

public static class AccessLabel
{
    public static string Text(int id) { return "[a" + id + "]"; }
}

public static class EncryptedStrings
{
    public static string Get(int id) { return "[x" + id + "]"; }
}

// Its ciphertext literals hide the code's own strings: the marker is made from the literal, nothing is decrypted.
public class MD5Encryptor
{
    public string Decrypt(string text) { return "[m" + text + "]"; }
}

public sealed class HiddenResourceStrings
{
    public string GetString(string key) { return "[r" + key + "]"; }
}

// The packer's hook that DictonaryWriteWord runs on every construction: nothing to unpack here.
public static class UnPackDictonary
{
    public static void ExtractRelationDictonary() { }
}

public static class Methods
{
    public static string DecryptString(string cipher) { return "[m" + cipher + "]"; }
}

public static class prop
{
    public static string _(string key) { return "[p" + key + "]"; }
}
