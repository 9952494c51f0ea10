/*
 * Runs ListToolSQLite on small CSV inputs for the address options: telephone splitting, address
 * from post code, prefecture and post code from an address, address splitting, customer barcodes
 * and bulk grouping. Each test builds input text plus column and option settings, runs them, and
 * compares the output text, either whole or by selected lines. The prefecture test sends HTTP
 * requests to an in-process PrefServer by swapping WebRequest.DefaultWebProxy, and puts the old
 * proxy back in finally. The barcode and bulk tests pass Huji() as the licence argument.
 */
using System.Net;
using System.Text;
using Stubs.PrefService;
using Xunit;

namespace Renraro.ListTool.Tests
{
    /// <summary>住所・郵便番号・電話番号・都道府県・バーコードのオプション（ListToolSQLite）</summary>
    public class AddressTelTests : TestBase
    {
        /// <summary>
        /// Type 0 joins the parts with hyphens and type 1 puts the middle part in parentheses. The
        /// full-width, bracketed （０３）１２３４－５６７８ comes out in the same half-width form as the plain
        /// 0312345678 row.
        /// </summary>
        [Theory]
        [InlineData(0, "03-1234-5678,045-123-4567,0422-12-3456,090-1234-5678,03-1234-5678,0799123456")]
        [InlineData(1, "03(1234)5678,045(123)4567,0422(12)3456,090(1234)5678,03(1234)5678,0799123456")]
        public void Tel_no_split_by_area_code_table(int type, string expected)
        {
            //TelSplit.mdb：03→4桁、045→3桁、0422→2桁、090→4桁。07… はどれにも当たらない
            string output = RunCsv("電話\n0312345678\n045-123-4567\n0422123456\n090-1234-5678\n（０３）１２３４－５６７８\n0799123456\n",
                Col("電話", "電話", "is_tel_no"),
                T("option_tel_no_split", 1) + T("option_tel_no_split_type", type));
            // Replace turns the comma list into one line per row, so the six expected values line
            // up with the six input rows in order.
            Assert.Equal("電話\n" + expected.Replace(',', '\n') + "\n", output);
        }

        [Fact]
        public void Post_code_to_address_including_large_office_codes()
        {
            // 100-0001 is an ordinary code and １００８９９４ is the full-width form of a large-office
            // code. 999-9999 matches nothing, so its row stays with an empty address cell. The
            // post code text itself is written back unchanged, full-width digits included.
            string output = RunCsv("郵便番号\n100-0001\n１００８９９４\n999-9999\n",
                Col("郵便番号", "郵便番号", "is_post_code_sitei") + Col("住所", null, "is_address_view"));
            Assert.Equal("郵便番号,住所\n100-0001,東京都千代田区千代田\n１００８９９４,東京都千代田区丸の内\n999-9999,\n", output);
        }

        [Fact]
        public void Prefecture_and_post_code_from_address_need_the_licence()
        {
            // Only 住所 is read from the input. The other four columns are derived and stay empty
            // when no prefecture is found.
            string cols = Col("住所", "住所", "is_address") + Col("コード", null, "is_pref_code") + Col("県", null, "is_pref_name") +
                Col("全住所", null, "is_pref_name_all") + Col("〒", null, "is_post_code");
            // The current default proxy is saved so that finally can restore it. Pointing the
            // default proxy at the server's port makes requests that use the default proxy reach
            // PrefServer.
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            //todohuken.tsv はテストの出力フォルダに（既定の場所はシャドウコピー先になる）
            using (PrefServer server = new PrefServer(0, System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, PrefServer.TsvFileName)))
            {
                server.Start();
                WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", server.Port);
                try
                {
                    // With Accept true the server answers with the TSV rows. The two addresses
                    // with a known place get code, prefecture, full address and post code. 不明町1
                    // gets four empty cells and is still written.
                    server.Accept = true;
                    Assert.Equal("住所,コード,県,全住所,〒\n" +
                        "横浜市中区山下町1-2,14,神奈川県,神奈川県横浜市中区山下町1-2,231-0023\n" +
                        "東京都千代田区千代田1-1,13,東京都,東京都千代田区千代田1-1,100-0001\n" +
                        "不明町1,,,,\n",
                        RunCsv("住所\n横浜市中区山下町1-2\n東京都千代田区千代田1-1\n不明町1\n", cols, "", Product()));

                    // With Accept false the server answers "0". The earlier output is deleted and
                    // the same condition is run again, which must throw ListToolException with the
                    // licence-failure text in both ErrorMessage and Message.
                    server.Accept = false;
                    System.IO.File.Delete(P("out.csv"));
                    ListToolException ex = Assert.Throws<ListToolException>(() => Run(P("cond.listt")));
                    Assert.Equal("都道府県付与サービスでライセンス認証に失敗しました。\n都道府県は付与されません。", ex.ErrorMessage);
                    Assert.Equal(ex.ErrorMessage, ex.Message);
                }
                finally
                {
                    // DefaultWebProxy is static for the process, so it is restored even when an
                    // assertion fails. Without this, later tests would keep sending requests to
                    // the closed server's port.
                    WebRequest.DefaultWebProxy = proxy;
                }
            }
        }

        /// <summary>
        /// Each case splits an address into prefecture, city or county part, and the rest. The
        /// cases cover a city name with 市 twice, starting with 市 or containing 郡, and a 区 inside
        /// the town area that must stay in split3.
        /// </summary>
        [Theory]
        [InlineData("神奈川県横浜市中区山下町1-2", "神奈川県", "横浜市中区", "山下町1-2")]       // 政令市の区
        [InlineData("北海道虻田郡倶知安町南1条", "北海道", "虻田郡倶知安町", "南1条")]           // 郡＋町
        [InlineData("長野県北安曇郡白馬村北城町1", "長野県", "北安曇郡白馬村", "北城町1")]     // 郡の後の先に来る村
        [InlineData("三重県四日市市諏訪町1-5", "三重県", "四日市市", "諏訪町1-5")]           // pattern21（「市」が2つ）
        [InlineData("千葉県市原市国分寺台中央1-1", "千葉県", "市原市", "国分寺台中央1-1")]   // pattern21（「市」で始まる）
        [InlineData("愛知県蒲郡市旭町17-1", "愛知県", "蒲郡市", "旭町17-1")]               // pattern21（「郡」を含む市）
        [InlineData("福島県南相馬市原町区本町2-27", "福島県", "南相馬市", "原町区本町2-27")] // pattern23（町域に「区」）
        public void Address_split(string address, string split1, string split2, string split3)
        {
            string output = RunCsv("住所\n" + address + "\n",
                Col("住所", "住所", "is_address") + Col("分割1", null, "is_addr_split1") + Col("分割2", null, "is_addr_split2") + Col("分割3", null, "is_addr_split3"));
            // The expected row is the input address followed by the three expected parts.
            Assert.Equal("住所,分割1,分割2,分割3\n" + string.Join(",", address, split1, split2, split3) + "\n", output);
        }

        [Fact]
        public void Customer_barcode_in_the_huji_edition()
        {
            //1500001 渋谷区神宮前三丁目5番地2号：住所の数字部分 = 3（三＋丁目）-5-2 → "15000013-5-2"（12文字）＋ D×8 で20文字
            //  チェックデジット：1+5+0+0+0+0+1 + 3+10+5+10+2 + 14×8 = 149、19の倍数で149以上は152 → 3
            //1008994 は大口事業所（oguti=1）：住所部分なし → "1008994" ＋ D×13
            //  1+0+0+8+9+9+4 + 14×13 = 213、19の倍数で213以上は228 → 15 = E
            //算用数字の後の漢数字もハイフンで区切る：5番地二号 → "15000015-2"＋D×10、7+5+10+2+140 = 164 → 171 → 7
            //「丁」だけでも漢数字を取る：三丁5番 → "15000013-5"＋D×10、7+3+10+5+140 = 165 → 171 → 6
            string output = RunCsv("郵便番号,住所\n150-0001,東京都渋谷区神宮前三丁目5番地2号\n1008994,東京都千代田区丸の内2-7-2\n" +
                "150-0001,東京都渋谷区神宮前5番地二号\n150-0001,東京都渋谷区神宮前三丁5番\n",
                Col("郵便番号", "郵便番号", "is_post_code_sitei") + Col("住所", "住所", "is_address") + Col("バーコード", null, "is_barcode"), "", Huji());
            // Each barcode is the post code, then the address digits, then D padding up to 20
            // characters, then one check character, 21 characters in all.
            Assert.Equal("郵便番号,住所,バーコード\n" +
                "150-0001,東京都渋谷区神宮前三丁目5番地2号,15000013-5-2DDDDDDDD3\n" +
                "1008994,東京都千代田区丸の内2-7-2,1008994DDDDDDDDDDDDDE\n" +
                "150-0001,東京都渋谷区神宮前5番地二号,15000015-2DDDDDDDDDD7\n" +
                "150-0001,東京都渋谷区神宮前三丁5番,15000013-5DDDDDDDDDD6\n", output);
        }

        /// <summary>
        /// Writes 2000 rows, with postCode(i) for i from 0 to 1999, and runs bulk grouping on 郵便番号
        /// under Huji(). It returns the output split on newlines, so lines[0] is the header and
        /// each group starts with its own heading line.
        /// </summary>
        private string[] Bulk(System.Func<int, string> postCode)
        {
            StringBuilder csv = new StringBuilder("郵便番号\n");
            for (int i = 0; i < 2000; i++) { csv.Append(postCode(i)).Append('\n'); }
            return RunCsv(csv.ToString(), Col("郵便番号", "郵便番号"), T("option_bulk", 1) + T("option_bulk_column", "郵便番号"), Huji()).Split('\n');
        }

        [Fact]
        public void Bulk_in_the_huji_edition_adds_bulk_key_and_count()
        {
            //15000 は1990件で5桁の区分。10000 と 10089 は5件ずつで、合わせて3桁（100）の区分。区分ごとに見出し行が入る
            string[] lines = Bulk(i => i < 1990 ? "150-0001" : i < 1995 ? "100-0001" : "100-8994");
            Assert.Equal("バルクキー,バルク件数,郵便番号", lines[0]);
            // The 100 group is the 10 rows with 100-0001 and 100-8994. Its heading is lines[1] and
            // its rows are lines[2] to lines[11], so the 15000 heading falls at lines[12].
            Assert.Equal("100,10,", lines[1]);
            Assert.Equal("100,10,100-0001", lines[2]);
            Assert.Equal("15000,1990,", lines[12]);
            Assert.Equal("15000,1990,150-0001", lines[13]);
        }

        [Fact]
        public void Bulk_puts_a_row_without_post_code_in_the_misc_group()
        {
            //2行目は空の郵便番号（""）：どの桁の区分にも入らず「雑」（1件）になる
            string[] lines = Bulk(i => i == 1 ? "\"\"" : "150-0001");
            // The 1999 rows of 150-0001 sit under the heading at lines[1], filling lines[2] to
            // lines[2000]. The misc heading is lines[2001]. The row with the empty post code,
            // lines[2002], has an empty last field, so it reads exactly like its heading.
            Assert.Equal("15000,1999,", lines[1]);
            Assert.Equal("雑,1,", lines[2001]);
            Assert.Equal("雑,1,", lines[2002]);
        }
    }
}
