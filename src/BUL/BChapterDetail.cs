/*
 * Stores and reads saved versions of a chapter's text in chapter_detail, each tied to a chapters
 * row by chapter_id and stamped with created_at. Insert adds a version, getLogByChapterId lists a
 * chapter's versions newest first as DChapterLog, getContentById fetches one version's text, and
 * the delete removes all versions of a chapter.
 */
using AppNetwork.DTO;
using System.Collections.Generic;
using System.Data;

namespace AppNetwork.BUL
{
    public class BChapterDetail
    {

        public static void Insert(int numchap, string content, int chapter_id)
        {
            string query = "INSERT INTO chapter_detail(numchap, content, chapter_id, created_at) VALUES ( @numchap , @content , @chapter_id , @created_at )";
            // The INSERT goes through ExecuteQuery, so no success flag comes back.
            DataProvider.ExecuteQuery(query, new object[] { numchap, content, chapter_id, ConfigSystem.CurrentDateTime() });
        }

        public static List<DChapterLog> getLogByChapterId(int chapter_id)
        {
            List<DChapterLog> list = new List<DChapterLog>();
            string query = "SELECT id, numchap, created_at FROM chapter_detail WHERE chapter_id = @chapter_id ORDER BY created_at DESC";
            DataTable result = DataProvider.ExecuteQuery(query, new object[] { chapter_id });
            foreach (DataRow row in result.Rows)
            {
                DChapterLog entity = new DChapterLog(row);
                list.Add(entity);
            }
            return list;
        }

        public static string getContentById(int id)
        {
            string query = "SELECT content FROM chapter_detail WHERE id = @id";
            // Rows[0] throws when no version has this id.
            DataRow result = DataProvider.ExecuteQuery(query, new object[] { id }).Rows[0];
            return result["content"].ToString();
        }

        public static void deleteAllChapterDetailBy_ChapterId(int chapter_id)
        {
            string query = "DELETE FROM chapter_detail WHERE chapter_id = @chapter_id";
            DataProvider.ExecuteNonQuery(query, new object[] { chapter_id });
        }
    }
}
