// Replacement for the maker's TBS framework: a Navigator's controller (window title and home page).
namespace TBS.Forms
{
    public abstract class Controller
    {
        public string Title { get; set; }

        protected internal abstract Page GetHomePage();
    }
}
