/*
 * Builds a lookup table that maps Vietnamese industry names to integer codes 1 through 60. Each
 * call of Template_Nganh creates and fills a new Dictionary, so callers share no state and may
 * change the result freely.
 */
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace TestConnect
{
    public partial class TemplateData
    {
        /// <summary>
        /// NoInlining keeps the JIT from inlining this method, so it stays a separate frame in call
        /// stacks even though it only fills and returns a table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Dictionary<string, int> Template_Nganh()
        {
            // The default string comparer is ordinal and case-sensitive, so a lookup must match a
            // key exactly, diacritics and letter case included. A name with the same accents in
            // another Unicode normalization form will not be found.
            Dictionary<string, int> dic = new Dictionary<string, int>();
            // Add throws ArgumentException on a repeated key, so every name here must be distinct
            // or every call fails. Codes run from 1 to 60 in insertion order, one per name.
            dic.Add("Sản xuất sản phẩm thuốc lá" , 1);
            dic.Add("Trồng lúa", 2);
            dic.Add("Nhân và chăm sóc gia súc, gia cầm", 3);
            dic.Add("Sản xuất muối", 4);
            dic.Add("Khai thác cát, sỏi, đất sét", 5);
            dic.Add("Sản xuất thuỷ tinh", 6);
            dic.Add("Sản xuất gạch, ngói, gạch block, tấm lát và sản phẩm chịu lửa", 7);
            dic.Add("Sản xuất sản phẩm gốm, sứ", 8);
            dic.Add("Xử lý hạt nhân, sản xuất điện hạt nhân", 9);
            dic.Add("Nuôi lợn", 10);
            dic.Add("Sản xuất các bon đen", 11);
            dic.Add("Sản xuất dầu mỡ thực vật", 12);
            dic.Add("Sản xuất đường", 13);
            dic.Add("Sản xuất cồn công nghiệp", 14);
            dic.Add("Nuôi thủy sản khác", 15);
            dic.Add("Sản xuất thức ăn chăn nuôi", 16);
            dic.Add("Nuôi thủy sản nước mặn", 17);
            dic.Add("Sản xuất linh kiện điện tử", 18);
            dic.Add("Nuôi thủy sản nước ngọt", 19);
            dic.Add("Sản xuất sản phẩm điện tử dân dụng", 20);
            dic.Add("Luyện, cán thép", 21);
            dic.Add("Sản xuất thiết bị cân, đong, đo, đếm", 22);
            dic.Add("Sản xuất dây cáp, cáp điện", 23);
            dic.Add("Đúc sắt, thép", 24);
            dic.Add("Sản xuất vi mạch điện tử", 25);
            dic.Add("Sản xuất dược phẩm", 26);
            dic.Add("Sản xuất ắc quy", 27);
            dic.Add("Sản xuất thang, vỏ ắc quy", 28);
            dic.Add("Sản xuất nồi hơi, lò phản ứng hạt nhân", 29);
            dic.Add("Sản xuất dung dịch điện phân", 30);
            dic.Add("Sản xuất nồi hơi, nồi sưởi trung tâm", 31);
            dic.Add("Đúc kim loại màu", 32);
            dic.Add("Sản xuất sắt, thép, gang", 33);
            dic.Add("Luyện nhôm", 34);
            dic.Add("Sản xuất dây, cáp hợp kim đồng", 35);
            dic.Add("Sản xuất cáp quang", 36);
            dic.Add("Sản xuất ống cao su, băng tải", 37);
            dic.Add("Sản xuất sản phẩm, lốp cao su", 38);
            dic.Add("Sản xuất khí công nghiệp", 39);
            dic.Add("Khai thác than cứng", 40);
            dic.Add("Sản xuất bột ngọt", 41);
            dic.Add("Khai thác dầu mỏ, khí đốt tự nhiên", 42);
            // The second word of this key is capitalized, so a lookup needs "Nuôi Tôm" exactly and
            // "Nuôi tôm" misses.
            dic.Add("Nuôi Tôm", 43);
            dic.Add("Khai thác than non", 44);
            dic.Add("Sản xuất thuỷ điện", 45);
            dic.Add("Lọc dầu", 46);
            dic.Add("Khai thác quặng sắt", 47);
            dic.Add("Hoá dầu", 48);
            dic.Add("Khai thác quặng bôxit", 49);
            dic.Add("Sản xuất nhiên liệu sinh học", 50);
            dic.Add("Khai thác quặng thiếc", 51);
            dic.Add("Sản xuất nhôm", 52);
            dic.Add("Khai thác quặng niken", 53);
            dic.Add("Sản xuất xi măng", 54);
            dic.Add("Khai thác quặng mangan", 55);
            dic.Add("Sản xuất bia", 56);
            dic.Add("Khai thác quặng đồng", 57);
            dic.Add("Xay xát mùa", 58);
            dic.Add("Khai thác quặng vàng", 59);
            dic.Add("Sản xuất đồ uống có cồn", 60);
            // The caller gets the only reference to this table. Reading a missing name through the
            // indexer throws KeyNotFoundException, while TryGetValue returns false instead.
            return dic;
        }
    }
}
