/*
 * Static data-access methods for the chapters table, each building a SQL string with @
 * placeholders and passing an object array to DataProvider whose values follow the order of those
 * placeholders. Readers return DChapter lists, DataTables, single rows or ids, and writers return
 * the bool from DataProvider.ExecuteNonQuery or nothing. Most writes stamp updated_at with
 * ConfigSystem.CurrentDateTime(). Three methods work on the story held in ConfigSystem.STORY_ID
 * rather than on a parameter, so that field must be set before they are called.
 */
using AppNetwork.DTO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace AppNetwork.BUL
{
    //bản chất thì chỉ là xử lí data
    //cấu tạo của nó là static > cho phép không cần khởi tạo, chỉ cần có qua là truy xuất luôn
    public class BChapter
    {
        /// <summary>
        /// Lists a story's chapters with the highest number first (numchap descending), turning
        /// each row into a DChapter; an unknown story gives an empty list.
        /// </summary>
        public static List<DChapter> getAll(int idStory)
        {
            string query = "select id, numchap, name, wordcount, updated_at from chapters where story_id = @story_id order by numchap desc";
            DataTable dr = DataProvider.ExecuteQuery(query, new object[] { idStory });

            List<DChapter> list = new List<DChapter>();
            foreach (DataRow row in dr.Rows)
            {
                DChapter entity = new DChapter(row);
                list.Add(entity);
            }
            return list;
        }

        /// <summary>
        /// Matches key anywhere in the preview column, not the name, and returns hits lowest number
        /// first. For key "abc" the pattern sent is "%abc%"; any % or _ inside key also act as LIKE
        /// wildcards, and an empty key becomes "%%", which matches every chapter whose preview is
        /// not NULL.
        /// </summary>
        public static List<DChapter> SearchAllChapter(string key, int idStory)
        {
            string query = "select id, numchap, name, wordcount, updated_at from chapters where preview LIKE @key and story_id = @story_id order by numchap asc";
            DataTable dr = DataProvider.ExecuteQuery(query, new object[] { "%" + key + "%", idStory });

            List<DChapter> list = new List<DChapter>();
            foreach (DataRow row in dr.Rows)
            {
                DChapter entity = new DChapter(row);
                list.Add(entity);
            }
            return list;
        }

        /// <summary>
        /// Adds a chapter row with only name, number and story set; content, preview, wordcount and
        /// height are not written here. It does not check for an existing chapter with the same
        /// numchap and does not change the story's counters in BStory.
        /// </summary>
        public static bool create(string name, int numchap, int story_id)
        {
            string query = "insert chapters(name, numchap, story_id, updated_at) values( @name , @numchap , @story_id , @updated_at )";
            return DataProvider.ExecuteNonQuery(query, new object[] { name, numchap, story_id, ConfigSystem.CurrentDateTime() });
        }
        /// <summary>
        /// Inserts a full chapter with height fixed at 0 and wk written to the wordcount column;
        /// like create, it neither checks for a duplicate numchap nor updates the story's counters.
        /// </summary>
        public static bool insert(string name, int numchap, string content, string preview, int wk, int story_id)
        {
            string query = "INSERT INTO chapters(name, numchap, content, preview, wordcount, height, story_id, updated_at) VALUES ( @name , @numchap , @content , @preview , @wordcount , 0 , @story_id , @updated_at )";
            return DataProvider.ExecuteNonQuery(query, new object[] { name, numchap, content, preview, wk, story_id, ConfigSystem.CurrentDateTime() });
        }
        /// <summary>
        /// Returns id and numchap for every chapter of the story numbered start or higher, lowest
        /// first; with start 3 and chapters 1 to 5 it returns the rows for 3, 4 and 5.
        /// </summary>
        public static DataTable getInsertList(int start, int story_id)
        {
            string query = "select id, numchap from chapters where numchap >= @numchap and story_id = @story_id order by numchap asc";
            return DataProvider.ExecuteQuery(query, new object[] { start, story_id });
        }

        /// <summary>
        /// Moves one chapter to a new number by id; no other chapter is shifted, so two chapters
        /// can end up with the same number.
        /// </summary>
        public static bool updateNumChap(int numchap, int id)
        {
            string query = "update chapters set numchap = @numchap , updated_at = @updated_at where id = @id";
            return DataProvider.ExecuteNonQuery(query, new object[] { numchap, ConfigSystem.CurrentDateTime(), id });
        }

        /// <summary>
        /// Removes one chapter row by id; the story's chapters and wordcount columns keep their old
        /// values until BStory.updateDeleteChap and BStory.updateWK are run.
        /// </summary>
        public static bool delete(int id)
        {
            string query = "delete from chapters where id = @id";
            return DataProvider.ExecuteNonQuery(query, new object[] { id });
        }
        public static bool deleteAll(int story_id)
        {
            string query = "delete from chapters where story_id = @story_id";
            return DataProvider.ExecuteNonQuery(query, new object[] { story_id });
        }

        /// <summary>
        /// Returns the full row, content and height included, for one chapter number in a story.
        /// </summary>
        public static DataRow getDetail(int numchap, int story_id)
        {
            string query = "select * from chapters where numchap = @numchap and story_id = @story_id";
            // Rows[0] throws IndexOutOfRangeException when no chapter has this number, so the
            // chapter must exist; with duplicate numbers the first row the database returns is
            // used.
            return DataProvider.ExecuteQuery(query, new object[] { numchap, story_id }).Rows[0];
        }
        /// <summary>
        /// Saves edited text together with height; insert and this method are the only ones here
        /// that write the height column.
        /// </summary>
        public static bool saveChapter(string content, string preview, int wordcount, int height, int id)
        {
            string query = "update chapters set content = @content , preview = @preview , wordcount = @wordcount , height = @height , updated_at = @updated_at where id = @id";
            return DataProvider.ExecuteNonQuery(query, new object[] { content, preview, wordcount, height, ConfigSystem.CurrentDateTime(), id });
        }
        /// <summary>
        /// Writes the same columns as saveChapter, except that name is written in place of height.
        /// </summary>
        public static bool updateChapter(string name, string content, string preview, int wordcount, int id)
        {
            string query = "update chapters set name = @name , content = @content , preview = @preview , wordcount = @wordcount , updated_at = @updated_at where id = @id";
            return DataProvider.ExecuteNonQuery(query, new object[] { name, content, preview, wordcount, ConfigSystem.CurrentDateTime(), id });
        }

        /// <summary>
        /// Changes number and title in one statement; like updateNumChap it does not move other
        /// chapters.
        /// </summary>
        public static bool rename(int numchap, string name, int id)
        {
            string query = "update chapters set numchap = @numchap , name = @name , updated_at = @updated_at where id = @id";
            return DataProvider.ExecuteNonQuery(query, new object[] { numchap, name, ConfigSystem.CurrentDateTime(), id });
        }

        /// <summary>
        /// The chapter must exist, because Rows[0] throws on an empty result; check does the same
        /// lookup but returns 0 when nothing is found.
        /// </summary>
        public static int getIdByNumchap(int numchap, int story_id)
        {
            string query = "select id from chapters where numchap = @numchap and story_id = @story_id";
            return int.Parse(DataProvider.ExecuteQuery(query, new object[] { numchap, story_id }).Rows[0]["id"].ToString());
        }

        /// <summary>
        /// Rewrites numchap to a gap-free 1..n sequence in the current ascending order: chapters
        /// numbered 2, 5 and 9 become 1, 2 and 3. Each row is a separate UPDATE, so an exception
        /// partway leaves the earlier rows already renumbered.
        /// </summary>
        public static void RenumberChapters(int story_id)
        {
            string selectQuery = "select id from chapters where story_id = @story_id order by numchap asc";
            DataTable result = DataProvider.ExecuteQuery(selectQuery, new object[] { story_id });

            int i = 1;
            foreach (DataRow row in result.Rows)
            {
                int id = int.Parse(row["id"].ToString());

                string updateQuery = "update chapters set numchap = @numchap , updated_at = @updated_at where id = @id";
                // Every row gets a fresh updated_at, even when its number stays the same.
                DataProvider.ExecuteNonQuery(updateQuery, new object[] { i, ConfigSystem.CurrentDateTime(), id });

                i++;
            }
        }

        /// <summary>
        /// Returns the chapter's id, or 0 when the story has no chapter with this number.
        /// </summary>
        public static int check(int numchap, int story_id)
        {
            string query = "select id from chapters where numchap = @numchap and story_id = @story_id";
            DataTable result = DataProvider.ExecuteQuery(query, new object[] { numchap, story_id });
            if (result.Rows.Count > 0)
                return int.Parse(result.Rows[0]["id"].ToString());
            return 0;
        }

        /// <summary>
        /// Returns every column of each chapter, lowest number first.
        /// </summary>
        public static DataTable download(int story_id)
        {
            string query = "select * from chapters where story_id = @story_id order by numchap asc";
            return DataProvider.ExecuteQuery(query, new object[] { story_id });
        }
        /// <summary>
        /// Same order as download but only name, numchap, content and wordcount.
        /// </summary>
        public static DataTable download2(int story_id)
        {
            string query = "select name, numchap, content, wordcount from chapters where story_id = @story_id order by numchap asc";
            return DataProvider.ExecuteQuery(query, new object[] { story_id });
        }
        /// <summary>
        /// Runs the same update as updateChapter but discards the result.
        /// </summary>
        public static void updateRelaceAll(string name, string content, string preview, int wk, int id)
        {
            string query = "update chapters set name = @name , content = @content , preview = @preview , wordcount = @wordcount , updated_at = @updated_at where id = @id";
            DataProvider.ExecuteNonQuery(query, new object[] { name, content, preview, wk, ConfigSystem.CurrentDateTime(), id });
        }

        /// <summary>
        /// Same lookup as getIdByNumchap with the arguments in the other order; it throws the same
        /// way when no chapter matches.
        /// </summary>
        public static int getNewId(int story_id, int numchap)
        {
            string query = "select id from chapters where story_id = @story_id and numchap = @numchap";
            DataRow row = DataProvider.ExecuteQuery(query, new object[] { story_id, numchap }).Rows[0];
            return int.Parse(row["id"].ToString());
        }

        /// <summary>
        /// Copies every chapter of the story in ConfigSystem.STORY_ID into newIdStory, one insert
        /// per row in ascending order. Number, name, content, preview and wordcount carry over,
        /// while id and updated_at are new and height is reset to 0 by insert. A false result from
        /// insert does not stop the loop.
        /// </summary>
        public static void getCloneAllChapter(int newIdStory)
        {
            string query = "select * from chapters where story_id = @story_id order by numchap asc";
            DataTable rows = DataProvider.ExecuteQuery(query, new object[] { ConfigSystem.STORY_ID });
            foreach (DataRow row in rows.Rows)
            {
                int numchap = int.Parse(row["numchap"].ToString());
                string name = row["name"].ToString();
                string content = row["content"].ToString();
                string preview = row["preview"].ToString();
                // int.Parse throws on a NULL or non-numeric wordcount, which ends the copy with
                // the earlier rows already inserted.
                int wk = int.Parse(row["wordcount"].ToString());

                insert(name, numchap, content, preview, wk, newIdStory);

            }
        }

        /// <summary>
        /// Returns the same source rows of ConfigSystem.STORY_ID that getCloneAllChapter copies,
        /// without writing anything.
        /// </summary>
        public static DataTable getCloneAllChapter_UI(int newIdStory)
        {
            string query = "select * from chapters where story_id = @story_id order by numchap asc";
            return DataProvider.ExecuteQuery(query, new object[] { ConfigSystem.STORY_ID });


        }

        /// <summary>
        /// Marks every chapter of the current story numbered up to numchap as done by removing "
        /// [raw]" and appending " ✓", so "Chapter 3 [raw]" becomes "Chapter 3 ✓". updated_at is not
        /// changed.
        /// </summary>
        public static void getListCheckComplete(int numchap)
        {
            string query = "select id, name from chapters where story_id = @story_id and numchap <= @numchap order by numchap asc";
            DataTable rows = DataProvider.ExecuteQuery(query, new object[] { ConfigSystem.STORY_ID, numchap });

            foreach(DataRow row in rows.Rows)
            {
                int id = int.Parse(row["id"].ToString());
                string name = row["name"].ToString().Replace(" [raw]", string.Empty);
                // Names that already end in ✓ are skipped entirely, so "Chapter 3 [raw] ✓" keeps
                // its " [raw]" in the table because the stripped form is never written.
                if (!name.EndsWith("✓"))
                {
                    name += " ✓";

                    string update = "update chapters set name = @name where id = @id";
                    DataProvider.ExecuteNonQuery(update, new object[] { name, id });
                }
            }  
        }
    }
}
