using _Microsoft.Android.Resource.Designer;

namespace SolmeTix.Cookies.Android
{
    public class Resource : _Microsoft.Android.Resource.Designer.Resource
    {
    }
}
