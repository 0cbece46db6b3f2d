/*
 * The JSON shapes read from the blog REST API (posts wrapped as http_envelope=1 answers them) and
 * from the vendor's likes service.
 */
namespace PribeLixJson
{
    public class SitePosts
    {
        public SitePostsBody body;
    }

    public class SitePostsBody
    {
        public Post[] posts;
    }

    public class Post
    {
        public int ID;
        public int site_ID;
        public string title;
        /// <summary>A JSON object of tag objects, each with a display_name.</summary>
        public object tags;
    }

    public class ZionServerResponse
    {
        public string code;
        public string message;
        public ZionPost[] posts;
    }

    public class ZionPost
    {
        public int site_id;
        public int post_id;
    }
}
