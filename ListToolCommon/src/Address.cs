/*
 * Splits one address string into a base part and its house numbers. After StringUtil
 * normalization, standalone digit runs are collected in order, and each range written with ～ is
 * expanded into every number it spans. The text before the first standalone number becomes the
 * base.
 */
using Renraro.Common;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace Renraro.ListTool
{
    /// <summary>住所</summary>
    class Address
    {
        /// <summary>住所</summary>
        public string BaseAddress = "";
        /// <summary>最初に検出された番地</summary>
        public int Number = -1;
        /// <summary>すべて検出された番地</summary>
        public List<int> Numbers = new List<int>();
        /// <summary>番地の正規表現</summary>
        private Regex _regNumber = new Regex(@"(?<![0123456789～])([0123456789]{1,})(?![0123456789～])");
        /// <summary>番地範囲の正規表現</summary>
        private Regex _regNumberRange = new Regex(@"([0123456789]{1,})～([0123456789]{1,})");


        /// <summary>コンストラクタ</summary>
        /// <param name="address">住所</param>
        public Address(string address)
        {
            address = StringUtil.RemoveSpace(address);
            address = StringUtil.ToHankakuNo(address);

            // The lookarounds skip any digits touching ～, so range endpoints are left to the range
            // pass below; for text containing 1-2, Numbers gets 1 and then 2.
            MatchCollection mc = _regNumber.Matches(address);
            foreach (Match m in mc)
            {
                Numbers.Add(NumberUtil.ParseInt(m.Value));
            }
            if(Numbers.Count > 0)
            {
                Number = Numbers[0];
            }

            MatchCollection mcr = _regNumberRange.Matches(address);
            foreach (Match m in mcr)
            {
                string[] rangeNumber = m.Value.Split('～');
                int number1 = NumberUtil.ParseInt(rangeNumber[0]);
                int number2 = NumberUtil.ParseInt(rangeNumber[1]);//逆の場合は無し
                // A reversed range such as 9～3 adds nothing, because the loop starts above its
                // bound. Range numbers are appended after the standalone ones, so Number never
                // comes from a range.
                for(int i=number1; i <= number2; i++)
                {
                    Numbers.Add(i);
                }
            }

            // When there is no standalone number, including an address made only of a range, the
            // whole normalized text becomes the base.
            if (mc.Count == 0)
            {
                BaseAddress = address;
                return;
            }
            BaseAddress = address.Substring(0, mc[0].Index);
        }

    }
}
