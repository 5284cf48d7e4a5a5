namespace qualaza
{
    /// <summary>
    /// What an input field must hold; ValidateData checks a value against it. Many members are
    /// other names for the same rule (see ValidateData.Check); the rest accept any text.
    /// </summary>
    public enum InputType
    {
        // any text
        None, Skip, Default, General, Common, CommonInput, Anything, Share, Hide, NotCheck, NotAllow,
        TEXT, TextBox, TextOnly, OnlyText, TextList, String, IsString, CUSTOM_STRING, DiaChi,
        Escape, Regex, SearchText, SEARCH, NhapSai, ID, Index,
        CHECKBOX, UserControl, UltraTextBoxControl, UltraGridTextboxRowNull,
        // a value is required (the callers mark required fields and names with Empty, EmptyValue,
        // EmtyText, Blank and Text: the check is that the value is not empty)
        Required, RequireInput, Mandatory, NotEmpty, NotNull, NotNone, TextWriteRequired,
        Empty, EmptyValue, EmtyText, Blank, Text,
        UltraGridTextboxRowNotNull, ChonGiaTri, Combox, ComboBox, Combobox, IsCombo,
        // required, without special characters
        Required_KhongChoPhepDacBiet,
        // a number, when given
        Number, Numeric, Num, Integer, Zero,
        // a date dd/MM/yyyy, when given / always
        Date, IsDate, Day, DateRequire,
        // an e-mail address, when given
        Email, LaEmail,
        // a person's name (letters and spaces), when given
        TenNguoi, HoTen, TEN,
        // letters and digits only, when given
        TextAndNumber,
        // no Vietnamese diacritics, when given
        NON_VNI,
        // a 10-digit social-insurance number, when given
        MaSoBHXH
    }
}
