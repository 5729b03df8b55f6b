/*
 * Reads ranking rows from a spreadsheet via ExcelCom into RankingData objects, one per row,
 * mapping columns 1 to 12 onto its fields. ExcelCom is quit and disposed in finally, even when a
 * parse fails.
 */
using System;
using System.Collections.Generic;

namespace SyumasGen
{
	/// <summary>
	/// Excelの処理を行うクラスです。
	/// </summary>
	internal class ExcelReader
	{
		/// <summary>
		/// Excelランキングデータファイルを読み込みます。
		/// </summary>
		public static List<RankingData> ReadRankingData(string path)
		{
			List<RankingData> datas = new List<RankingData>();
			ExcelCom excel = null;

			try
			{
				excel = new ExcelCom();
				excel.OpenFile(path);

				// Reading starts at row 2, so row 1 is never read, and stops at the first row
				// whose column 1 is null or empty.
				for (int rowIndex = 2; !string.IsNullOrEmpty(excel.GetValue(rowIndex, 1)); rowIndex++)
				{
					RankingData rankingData = new RankingData();
					// A value that fails to parse throws and ends the whole read, so no partial
					// list is returned.
					rankingData.Rank = int.Parse(excel.GetValue(rowIndex, 1));
					rankingData.Mark = excel.GetValue(rowIndex, 2);
					rankingData.DiffRank = int.Parse(excel.GetValue(rowIndex, 3));
					rankingData.RankStat = excel.GetValue(rowIndex, 4);
					rankingData.VideoId = excel.GetValue(rowIndex, 5);
					rankingData.Title = excel.GetValue(rowIndex, 6);
					rankingData.Pts = decimal.Parse(excel.GetValue(rowIndex, 7));
					rankingData.Mylist = decimal.Parse(excel.GetValue(rowIndex, 8));
					rankingData.Play = decimal.Parse(excel.GetValue(rowIndex, 9));
					rankingData.Author = excel.GetValue(rowIndex, 10);
					rankingData.Date = DateTime.Parse(excel.GetValue(rowIndex, 11));
					object remark = excel.GetValue(rowIndex, 12);
					// An empty Remarks cell becomes "" instead of null.
					rankingData.Remarks = ((remark == null) ? "" : remark.ToString());

					datas.Add(rankingData);
				}
			}
			catch (Exception ex)
			{
				throw ex;
			}
			finally
			{
				// excel is still null here if the ExcelCom constructor threw.
				if (excel != null)
				{
					excel.Quit();
					excel.Dispose();
				}
			}

			return datas;
		}
	}
}
