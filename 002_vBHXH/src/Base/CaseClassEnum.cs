namespace vBHXH.Base
{
    /// <summary>Enumerations that go with CaseClass's lists.</summary>
    public static class CaseClassEnum
    {
        /// <summary>
        /// A household member's relationship to the household head, as the number the member lists carry (ThanhVien_595.quan_he).
        /// </summary>
        public enum FamilyRelationship
        {
        }
    }
}
