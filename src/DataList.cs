/*
 * Reads a workbook through ExcelCom into eight typed lists, one per named sheet, in a fixed sheet
 * order. For each sheet, ReadFile walks down from row 2 and uses GetCellData to copy columns 1
 * through a sheet-specific last column into a string array. It hands that array to the matching
 * data constructor. The lists are appended to and never cleared, so a second call adds to the rows
 * already loaded. Excel is quit and disposed whether reading succeeds or fails.
 */
using System;
using System.Collections.Generic;

namespace SyumasGen {
    class DataList {
        /// <summary>
        /// Each list keeps its rows in sheet order and stays empty until ReadFile fills it.
        /// </summary>
        public List<RankingData> RankingList = new List<RankingData>();		// buzz¯μφέθ
        public List<PickupData> PickupList = new List<PickupData>();		// veBNAbvθ
        public List<CutInData> TakagiList = new List<CutInData>();		// ψ’β
        public List<JogaiData> JogaiList = new List<JogaiData>();		// iOΐεf
        public List<SummaryData> SummaryList = new List<SummaryData>();		// Tvͺč
        public List<StageData> StageList = new List<StageData>();		// [h
        public List<PlayRankData> PlayRankList = new List<PlayRankData>();	// Ze[WΚΖ[hΚΜΤγͺΎ
        public List<OutRangeData> OutRangeList = new List<OutRangeData>();	// Ζλf[^

        public void ReadFile(string path, Settings option) {
            ExcelCom excel = null;

            try {
                // The object is created inside try so that a failure in OpenFile still reaches the
                // cleanup in finally; if construction itself throws, excel stays null and cleanup
                // is skipped.
                excel = new ExcelCom();
                excel.OpenFile(path);

                // ς· εf [yAzy5»PzΣέθ [buzz¯μφ]θπΗέ
                excel.AvtivateSheet("ranking");
                // Row 1 is never read. The loop ends at the first row whose column 1 is null or
                // empty, so rows below a blank first cell are ignored even if they hold data.
                for (int i = 2; !string.IsNullOrEmpty(excel.GetValue(i, 1)); i++) {
                    // Columns 1 to 19 yield a 19-element array, with index 0 holding column 1.
                    string[] tmpData = GetCellData(excel, i, 1, 19);

                    RankingData rankingData = new RankingData(tmpData);
                    RankingList.Add(rankingData);
                }

                // ς· εf [yAzy5»PzΣέθ [veBNAbvθ]θπΗέ
                excel.AvtivateSheet("pickup");
                for (int i = 2; !string.IsNullOrEmpty(excel.GetValue(i, 1)); i++) {
                    string[] tmpData = GetCellData(excel, i, 1, 10);

                    PickupData pickupData = new PickupData(tmpData);
                    PickupList.Add(pickupData);
                }

                // ς· εf [yAzy5»PzΣέθ [ψ’β]θπΗέ
                excel.AvtivateSheet("cutin");
                for (int i = 2; !string.IsNullOrEmpty(excel.GetValue(i, 1)); i++) {
                    string[] tmpData = GetCellData(excel, i, 1, 6);

                    CutInData cutInData = new CutInData(tmpData);
                    // Rows from the cutin sheet are stored in TakagiList.
                    TakagiList.Add(cutInData);
                }

                // ς· εf [yAzy5»PzΣέθ [iOΐεf]θπΗέ
                excel.AvtivateSheet("jogai");
                for (int i = 2; !string.IsNullOrEmpty(excel.GetValue(i, 1)); i++) {
                    string[] tmpData = GetCellData(excel, i, 1, 8);

                    JogaiData jogaiData = new JogaiData(tmpData);
                    JogaiList.Add(jogaiData);
                }

                // ς· εf [yAzy5»PzΣέθ [Tvͺč]θπΗέ
                excel.AvtivateSheet("summary");
                for (int i = 2; !string.IsNullOrEmpty(excel.GetValue(i, 1)); i++) {
                    string[] tmpData = GetCellData(excel, i, 1, 4);

                    SummaryData summaryData = new SummaryData(tmpData);
                    SummaryList.Add(summaryData);
                }

                // ς· εf [yAzy5»PzΣέθ [[h]θπΗέ
                excel.AvtivateSheet("stage");
                for (int i = 2; !string.IsNullOrEmpty(excel.GetValue(i, 1)); i++) {
                    string[] tmpData = GetCellData(excel, i, 1, 10);

                    StageData stageData = new StageData(tmpData);
                    StageList.Add(stageData);
                }

                // ς· εf [yAzy5»PzΣέθ [Ze[WΚΖ[hΚΜΤγͺΎ]θπΗέ
                excel.AvtivateSheet("play_rank");
                for (int i = 2; !string.IsNullOrEmpty(excel.GetValue(i, 1)); i++) {
                    string[] tmpData = GetCellData(excel, i, 1, 6);

                    PlayRankData playRankData = new PlayRankData(tmpData);
                    PlayRankList.Add(playRankData);
                }

                // ς· εf [yAzy5»PzΣέθ [Ζλf[^]θπΗέ
                excel.AvtivateSheet("out_of_range_list");
                for (int i = 2; !string.IsNullOrEmpty(excel.GetValue(i, 1)); i++) {
                    // Each sheet has its own last column; here columns 1 to 5 give the constructor
                    // five values.
                    string[] tmpData = GetCellData(excel, i, 1, 5);

                    OutRangeData outRangeData = new OutRangeData(tmpData);
                    OutRangeList.Add(outRangeData);
                }
            }
            catch (Exception ex) {
                // The exception reaches the caller after finally has run, and lists filled from
                // earlier sheets keep their rows.
                throw ex;
            }
            finally {
                if (excel != null) {
                    // Once the ExcelCom object exists, Quit and then Dispose run on every exit
                    // path.
                    excel.Quit();
                    excel.Dispose();
                }
            }
        }

        private string[] GetCellData(ExcelCom excel, int row, int startCol, int endCol) {
            // The length is endCol - startCol + 1, so columns 1 to 6 give 6 slots. An endCol below
            // startCol - 1 makes the size negative, which throws OverflowException.
            string[] buf = new string[endCol - startCol + 1];
            int idx = 0;
            for (int i = startCol; i <= endCol; i++) {
                buf[idx++] = excel.GetValue(row, i);
            }
            return buf;
        }
    }
}
