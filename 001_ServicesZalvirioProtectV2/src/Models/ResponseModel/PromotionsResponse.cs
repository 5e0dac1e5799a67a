/*
 * Describes one promotion: an integer id, a title, a description, an image address and a link.
 */
namespace Models.ResponseModel
{
    public class PromotionsResponse
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Description { get; set; }
        public string ImageUrl { get; set; }
        public string Url { get; set; }
    }
}
