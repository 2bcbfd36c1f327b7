/*
 * xUnit tests check mPage.getPage's returned record range and its HTML pager text. Most use 95
 * records, 10 per page and groups of 5 page links, giving 10 pages. One uses a single-page
 * listing.
 */
using Xunit;

namespace cPage.Tests
{
    public class mPageTests
    {
        /// <summary>
        /// The tests expect getPage to put the page number in place of [#p#], as in
        /// list.aspx?page=6.
        /// </summary>
        const string clink = "list.aspx?page=[#p#]";

        /// <summary>
        /// Builds the exact markup expected for a plain page-number link, including the surrounding
        /// spaces, so Contains matches only a whole anchor.
        /// </summary>
        static string link(int p, string text)
        {
            return " <a class='pagecolor pagenum' href='list.aspx?page=" + p + "'>" + text + "</a> ";
        }

        [Fact]
        public void getPage_middlePage_givesRangeAndPager()
        {
            int beginIndex, endIndex;
            string s1 = mPage.getPage(95, 10, 5, 7, out beginIndex, out endIndex, clink);

            // Page 7 of 10 per page covers records (7-1)*10+1 = 61 through 70, both 1-based and
            // inclusive.
            Assert.Equal(61, beginIndex);
            Assert.Equal(70, endIndex);
            Assert.Contains("共<span class='pagecolorc'>95</span>条记录", s1);
            Assert.Contains("<span  class='pagecolorc'>7</span> / <span  class='pagecolorc'>10</span> 页", s1);
            Assert.Contains(" <a class='pagecolorc pagecur'>7</a> ", s1);
            Assert.Contains("href='list.aspx?page=6' title='上一页'>上一页</a>", s1);
            Assert.Contains("href='list.aspx?page=8' title='下一页'>下一页</a>", s1);
        }

        [Fact]
        public void getPage_pageIndexOutOfRange_isCorrected()
        {
            int beginIndex, endIndex;
            // Page 0 is expected to be raised to page 1, and page 99 lowered to the last page, 10.
            string s1 = mPage.getPage(95, 10, 5, 0, out beginIndex, out endIndex, clink);
            Assert.Equal(1, beginIndex);
            Assert.Equal(10, endIndex);
            Assert.Contains("<span  class='pagecolorc'>1</span> / ", s1);
            Assert.DoesNotContain("上一页", s1);

            s1 = mPage.getPage(95, 10, 5, 99, out beginIndex, out endIndex, clink);
            Assert.Equal(91, beginIndex);
            Assert.Contains("<span  class='pagecolorc'>10</span> / ", s1);
            Assert.DoesNotContain("下一页", s1);
        }

        [Fact]
        public void getPage_onePage_givesSummaryOnly()
        {
            int beginIndex, endIndex;
            // Five records fit on one page, so the output is expected to have no anchors at all.
            string s1 = mPage.getPage(5, 10, 5, 1, out beginIndex, out endIndex, clink);
            Assert.Equal(1, beginIndex);
            Assert.DoesNotContain("<a", s1);
            Assert.Contains("<span  class='pagecolorc'>1</span> / <span  class='pagecolorc'>1</span> 页", s1);
        }

        [Fact]
        public void getPage_pageMultipleOfPageNum_staysInItsGroup()
        {
            int beginIndex, endIndex;
            // Page 5 belongs to the group 1–5, not 6–10, so page 1 is linked and no previous-group
            // link appears.
            string s1 = mPage.getPage(95, 10, 5, 5, out beginIndex, out endIndex, clink);
            Assert.Contains(link(1, "1"), s1);
            Assert.Contains(" <a class='pagecolorc pagecur'>5</a> ", s1);
            Assert.DoesNotContain("上一组", s1);
        }

        [Fact]
        public void getPage_nextGroupAndLastPage_onlyWhileLaterGroupExists()
        {
            int beginIndex, endIndex;
            string s1 = mPage.getPage(95, 10, 5, 2, out beginIndex, out endIndex, clink);
            // From group 1–5, the "..." link goes to page 6, the first page of the next group.
            Assert.Contains("href='list.aspx?page=6' title='下一组'>...</a>", s1);
            Assert.Contains(link(10, "10"), s1);

            // Page 7 is in the last group, 6–10, so no next-group link is expected.
            s1 = mPage.getPage(95, 10, 5, 7, out beginIndex, out endIndex, clink);
            Assert.DoesNotContain("下一组", s1);
        }
    }
}
