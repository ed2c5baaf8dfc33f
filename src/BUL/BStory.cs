/*
 * Static data-access methods for the stories table, building SQL with @ placeholders and passing
 * values to DataProvider in placeholder order. Most writes refresh update_at, and getAll sorts on
 * it, so editing a story moves it to the top of that list. The chapters and wordcount columns do
 * not follow the chapters table by themselves; updateAddChap, updateDeleteChap,
 * updateDeleteAllChap, updateChapter and updateWK set them. getStoryClone switches the shared
 * ConfigSystem.CONNECTION_STRING between BKHOST and LOHOST to compare story names across two
 * connections.
 */
using AppNetwork.DTO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace AppNetwork.BUL
{
    //bản chất thì chỉ là xử lí data
    //cấu tạo của nó là static > cho phép không cần khởi tạo, chỉ cần có qua là truy xuất luôn
    public class BStory
    {
        public static List<DStory> getAll()
        {
            string query = "select * from stories order by update_at desc";
            DataTable dr = DataProvider.ExecuteQuery(query);

            List<DStory> list = new List<DStory>();
            foreach (DataRow row in dr.Rows)
            {
                DStory entity = new DStory(row);
                list.Add(entity);
            }
            return list;
        }

        public static bool addStory(string name)
        {
            string query = "insert into stories(name, update_at) values( @name , @update_at )";
            return DataProvider.ExecuteNonQuery(query, new object[] { name, ConfigSystem.CurrentDateTime() });
        }

        /// <summary>
        /// Inserts a story with its chapter count and word count already filled in.
        /// </summary>
        public static bool addFullFieldStory(string name, int chapters, int wk)
        {
            string query = "insert into stories(name, chapters, wordcount , update_at) values( @name , @chapters , @wordcount , @update_at )";
            return DataProvider.ExecuteNonQuery(query, new object[] { name, chapters, wk, ConfigSystem.CurrentDateTime() });
        }

        public static bool updateName(string name, int id)
        {
            string query = "update stories set name = @name , update_at = @update_at where id = @id";
            return DataProvider.ExecuteNonQuery(query, new object[] { name, ConfigSystem.CurrentDateTime(), id });
        }

        /// <summary>
        /// Sets the chapter counter to an absolute value, while updateAddChap and updateDeleteChap
        /// shift it by one inside the SQL, so they need no read of the current value.
        /// </summary>
        public static bool updateChapter(int chapter, int id)
        {
            string query = "update stories set chapters = @chapters , update_at = @update_at where id = @id";
            return DataProvider.ExecuteNonQuery(query, new object[] { chapter, ConfigSystem.CurrentDateTime(), id });
        }

        /// <summary>
        /// Deletes only the stories row; its chapters are removed by BChapter.deleteAll when that
        /// is called.
        /// </summary>
        public static bool deleteStory(int id)
        {
            string query = "delete from stories where id = @id";
            return DataProvider.ExecuteNonQuery(query, new object[] { id });
        }

        public static bool updateAddChap(int id)
        {
            string query = "update stories set chapters = (chapters + 1) , update_at = @update_at where id = @id";
            return DataProvider.ExecuteNonQuery(query, new object[] { ConfigSystem.CurrentDateTime(), id });
        }

        public static bool updateDeleteChap(int id)
        {
            string query = "update stories set chapters = (chapters - 1) , update_at = @update_at where id = @id";
            return DataProvider.ExecuteNonQuery(query, new object[] { ConfigSystem.CurrentDateTime(), id });
        }

        /// <summary>
        /// Sets the counter to 0, matching BChapter.deleteAll.
        /// </summary>
        public static bool updateDeleteAllChap(int id)
        {
            string query = "update stories set chapters = 0 , update_at = @update_at where id = @id";
            return DataProvider.ExecuteNonQuery(query, new object[] { ConfigSystem.CurrentDateTime(), id });
        }

        public static bool updateTIME(int id)
        {
            string query = "update stories set update_at = @update_at where id = @id";
            return DataProvider.ExecuteNonQuery(query, new object[] { ConfigSystem.CurrentDateTime(), id });
        }

        /// <summary>
        /// Recomputes the word count from the chapters table instead of adjusting it. SUM over no
        /// chapters gives NULL, which ToString turns into an empty string, so TryParse fails and 0
        /// is stored; chapters of 1200 and 800 words store 2000.
        /// </summary>
        public static void updateWK(int story_id)
        {
            string query2 = "SELECT SUM(wordcount) AS 'total' FROM chapters WHERE story_id = @story_id";
            DataRow result = DataProvider.ExecuteQuery(query2, new object[] { story_id }).Rows[0];
            double total;
            if (!double.TryParse(result["total"].ToString(), out total))
                total = 0;

            string query = "update stories set wordcount = @wordcount , update_at = @update_at where id = @id";
            DataProvider.ExecuteNonQuery(query, new object[] { total, ConfigSystem.CurrentDateTime(), story_id });

        }

        /// <summary>
        /// Removes bracketed numbers and trims the ends: "Story [12]" becomes "Story", while "A [1]
        /// B" becomes "A  B" with the inner double space kept.
        /// </summary>
        private static string cleanString(string input)
        {
            string pattern = @"\[\d+\]";
            return System.Text.RegularExpressions.Regex.Replace(input, pattern, "").Trim();
        }

        /// <summary>
        /// True when at least one story already has exactly this name.
        /// </summary>
        private static bool checkName(string name)
        {
            string query = "select id from stories where name = @name";
            return DataProvider.ExecuteQuery(query, new object[] { name }).Rows.Count > 0;
        }


        //DÀNH CHO CLONE
        public static bool createCloneStory(string name)
        {
            // The name passes through ConfigSystem.CapNhatTenTruyen, and the counters come from
            // ConfigSystem.STORY_CHAPTERS and STORY_WK, so those fields must be filled before the
            // call.
            string query = "insert into stories(name, chapters, wordcount , update_at) values( @name , @chapters , @wordcount , @update_at )";
            return DataProvider.ExecuteNonQuery(query, new object[] { ConfigSystem.CapNhatTenTruyen(name), ConfigSystem.STORY_CHAPTERS, ConfigSystem.STORY_WK, ConfigSystem.CurrentDateTime() });
        }

        /// <summary>
        /// Returns the largest id in stories, or 0 when the table is empty.
        /// </summary>
        public static int getNewId()
        {
            string query = "select id from stories order by id desc";

            DataTable result = DataProvider.ExecuteQuery(query);
            if (result.Rows.Count > 0)
            {
                return int.Parse(result.Rows[0]["id"].ToString());
            }
            return 0;
        }

        /// <summary>
        /// Returns null instead of throwing when no story has this id.
        /// </summary>
        public static DataRow getStoryById(int id)
        {
            string query = "select * from stories where id = @id";

            DataTable result = DataProvider.ExecuteQuery(query, new object[] { id });
            if(result.Rows.Count > 0)
            {
                return result.Rows[0];
            }
            return null;
        }

        // lay ve nhung truyen tren sever online chua ton tai o local
        public static DataTable getStoryClone()
        {
            string query = "";
            // getAll below runs on the BKHOST connection; CONNECTION_STRING is then set to LOHOST
            // for the final query, whatever value it held before the call.
            ConfigSystem.CONNECTION_STRING = ConfigSystem.BKHOST;

            List<DStory> myList = getAll();
            // One placeholder per name: with three stories query becomes "@name0 , @name1 ,
            // @name2" and names holds the three names in the same order.
            object[] names = new object[myList.Count];
            for (int i = 0; i < myList.Count; i++)
            {
                names[i] = myList[i].NAME;
                if (i == myList.Count - 1)
                {
                    query += "@name" + i;
                }
                else
                {
                    query += "@name" + i + " , ";
                }
            }

            ConfigSystem.CONNECTION_STRING = ConfigSystem.LOHOST;

            // With no names the NOT IN list would be empty, so every story is returned instead.
            if (myList.Count == 0)
                return DataProvider.ExecuteQuery("select * from stories order by id asc");

            // Keeps the stories whose name is not among those gathered above, lowest id first.
            string query2 = "select * from stories where name not in ( " + query + " ) order by id asc";

            return DataProvider.ExecuteQuery(query2, names);
        }

        public static int get_select_row(int id)
        {
            string query = "select select_row from stories where id = @id";
            DataTable result = DataProvider.ExecuteQuery(query, new object[] { id });
            if (result.Rows.Count > 0)
            {
                // int.Parse throws if select_row is NULL.
                return int.Parse(result.Rows[0]["select_row"].ToString());
            }
            return 0;
        }

        /// <summary>
        /// Writes to the story in ConfigSystem.STORY_ID and leaves update_at unchanged, so saving
        /// the selection does not reorder getAll.
        /// </summary>
        public static void update_select_row(int select_row)
        {
            string query = "update stories set select_row = @select_row where id = @id";
            DataProvider.ExecuteNonQuery(query, new object[] { select_row, ConfigSystem.STORY_ID });
        }



    }
}
