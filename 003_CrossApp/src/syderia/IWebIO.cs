/*
 * Declares one asynchronous operation taking a username and avatar string, yielding a RESULT.
 */
using System.Threading.Tasks;

namespace syderia
{
    public interface IWebIO
    {
        Task<RESULT> UploadAvatar(string username, string avatar);
    }
}
