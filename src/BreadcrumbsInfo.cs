/*
 * Plain data holder that pairs a breadcrumb title with its route.
 */
namespace LORMEREL
{
    public class BreadcrumbsInfo {
        public string title { get; set; }
        public string route { get; set; }
    }
}
