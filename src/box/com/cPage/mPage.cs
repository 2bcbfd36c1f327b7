/*
 * Builds an HTML pager and the 1-based record range for one requested page. The static method
 * computes the total page count, clamps the page into range and derives the begin and end indexes
 * as out values. It then appends a summary line. When there is more than one page it also adds
 * previous/next links, jumps to the neighbouring groups of pageNum pages, and the numbered links
 * of the current group. Each href is clink with its [#p#] token replaced by the target page
 * number.
 */
using System;

namespace cPage
{
    public class mPage
    {
        public mPage()
        {
        }

        /// <summary>
        /// 用于生成分页,并以html表示
        /// </summary>
        /// <param name="recordCount">记录数量</param>
        /// <param name="pageSize">每页显示记录数</param>
        /// <param name="pageNum">显示分页页码数</param>
        /// <param name="pageIndex">当前页码</param>
        /// <param name="beginIndex">out 获取记录开始下标</param>
        /// <param name="endIndex">out 获取记录结束下标</param>
        /// <param name="clink">链接</param>
        /// <returns></returns>
        public static string getPage(int recordCount, int pageSize, int pageNum, int pageIndex, out int beginIndex, out int endIndex, string clink)
        {
            //总页数
            int p1 = recordCount / pageSize;
            // Rounds up, so 95 records at 10 per page gives 10 pages; pageSize must be nonzero
            // because it is a divisor.
            if (recordCount % pageSize > 0)
                p1++;
            //纠正当前页码
            if (pageIndex < 1)
                pageIndex = 1;
            if (pageIndex > p1)
                pageIndex = p1;
            // Both indexes are 1-based and inclusive: page 3 with a page size of 10 yields 21 to
            // 30.
            beginIndex = pageSize * (pageIndex - 1) + 1;
            endIndex = pageSize * pageIndex;

            int p2 = pageNum;
            //拼装字符串
            string s1 = "";
            s1 += "共<span class='pagecolorc'>" + recordCount + "</span>条记录&nbsp;<span  class='pagecolorc'>" + pageIndex + "</span> / <span  class='pagecolorc'>" + p1 + "</span> 页&nbsp;&nbsp;";
            if (p1 > 1)//总页数
            {
                //当前页码
                int p3 = pageIndex;
                //整除结果
                int p5;
                if (p3 < p2)
                {
                    p5 = 0;
                }
                else
                {
                    p5 = p3 / p2;
                }
                //取余结果
                int p6 = p3 % p2;
                //控制余数为0时
                if (p6 == 0)
                {
                    // p5 is the zero-based group holding the current page. With pageNum 10, page
                    // 10 divides to 1 with no remainder, so it steps back to group 0, while page
                    // 11 stays in group 1.
                    p5--;
                }

                //---上一页--S
                if (p3 - 1 > 0)
                {
                    s1 += " <a class='pagecolor pagenum' href='" + clink.Replace("[#p#]", Convert.ToString(p3 - 1)) + "' title='上一页'>上一页</a> ";
                }
                //---上一页--E
                //---上一组--S
                if (p3 > p2)
                {
                    if (p3 != 1 && p3 > p2)
                    {
                        s1 += " <a class='pagecolor pagenum' href='" + clink.Replace("[#p#]", "1") + "'>1</a> ";
                    }
                    // Links to the last page of the previous group, for example page 10 when on
                    // page 15 with groups of 10.
                    s1 += " <a class='pagecolor pagenum' href='" + clink.Replace("[#p#]", Convert.ToString(p5 * p2)) + "' title='上一组'>...</a> ";
                }
                //---上一组--E
                for (int i = 1; i <= p2; i++)
                {
                    if (p5 * p2 + i == p3)
                    {
                        s1 += " <a class='pagecolorc pagecur'>" + (p5 * p2 + i) + "</a> ";
                    }
                    else
                    {
                        s1 += " <a class='pagecolor pagenum' href='" + clink.Replace("[#p#]", Convert.ToString(p5 * p2 + i)) + "'>" + (p5 * p2 + i) + "</a> ";
                    }
                    // Ends the group at the final page, so a short last group lists only pages
                    // that exist.
                    if (p5 * p2 + i == p1)
                        break;
                }
                //---下一组--S
                int p7 = p1 / p2;
                //控制余数为0时
                if (p1 % p2 == 0)
                {
                    // p7 is the zero-based index of the last group, reduced the same way as p5
                    // when p1 divides evenly.
                    p7--;
                }
                if (p5 < p7)
                {
                    // Targets the first page of the next group, because pageNum is the same value
                    // as p2.
                    s1 += " <a class='pagecolor pagenum' href='" + clink.Replace("[#p#]", Convert.ToString(p5 * p2 + (pageNum + 1))) + "' title='下一组'>...</a> ";
                    if (p3 != p1 && p1 > p2)
                    {
                        s1 += " <a class='pagecolor pagenum' href='" + clink.Replace("[#p#]", Convert.ToString(p1)) + "'>" + p1 + "</a> ";
                    }
                }
                //---下一组--E
                //---下一页--S
                if (p3 + 1 <= p1)
                {
                    s1 += " <a class='pagecolor pagenum' href='" + clink.Replace("[#p#]", Convert.ToString(p3 + 1)) + "' title='下一页'>下一页</a> ";
                }
                //---下一页--E

            }
            return s1;
        }
    }
}
