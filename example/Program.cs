/*
 * Passes the first four command-line arguments as integers and the fifth as the link template to
 * mPage.getPage, then prints the two returned indices and the pager string.
 */
using System;
using cPage;

namespace example
{
    class Program
    {
        /// <summary>
        /// 参数: 记录数量 每页显示记录数 显示分页页码数 当前页码 链接
        /// </summary>
        static void Main(string[] args)
        {
            int beginIndex, endIndex;
            // Fewer than five arguments throws IndexOutOfRangeException, and a non-numeric one
            // makes Convert.ToInt32 throw FormatException.
            string s1 = mPage.getPage(Convert.ToInt32(args[0]), Convert.ToInt32(args[1]), Convert.ToInt32(args[2]), Convert.ToInt32(args[3]), out beginIndex, out endIndex, args[4]);
            Console.WriteLine("beginIndex: " + beginIndex);
            Console.WriteLine("endIndex: " + endIndex);
            Console.WriteLine(s1);
        }
    }
}
