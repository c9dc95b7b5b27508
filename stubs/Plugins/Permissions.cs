// Stand-in for Plugin.Permissions (not available here): a request asks the person on the console phone and can be
// refused; the answer comes back through the activity's OnRequestPermissionsResult like on Android.
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using ConsolePhone;
using Plugin.Permissions.Abstractions;
using AndroidPermission = Android.Content.PM.Permission;

namespace Plugin.Permissions.Abstractions
{
    public enum Permission { Storage }

    public enum PermissionStatus { Denied, Granted }
}

namespace Plugin.Permissions
{
    public static class CrossPermissions
    {
        public static PermissionsImplementation Current => PermissionsImplementation.Current;
    }

    public class PermissionsImplementation
    {
        const int RequestCode = 25;
        static readonly Dictionary<Permission, string> names = new Dictionary<Permission, string> { { Permission.Storage, "android.permission.WRITE_EXTERNAL_STORAGE" } };

        public static PermissionsImplementation Current { get; } = new PermissionsImplementation();

        readonly HashSet<Permission> granted = new HashSet<Permission>(), refused = new HashSet<Permission>();
        TaskCompletionSource<Dictionary<Permission, PermissionStatus>> pending;
        string phone;

        // Android keeps the answers for the app on its phone (the storage folder tells which)
        bool Kept(HashSet<Permission> answers, Permission permission)
        {
            if (phone != Phone.StorageFolder) { phone = Phone.StorageFolder; granted.Clear(); refused.Clear(); }
            return answers.Contains(permission);
        }

        /// <summary>
        /// The stub keeps the answers itself, where the plugin asks Android for the current status
        /// on each check.
        /// </summary>
        public Task<PermissionStatus> CheckPermissionStatusAsync(Permission permission) =>
            Task.FromResult(Kept(granted, permission) ? PermissionStatus.Granted : PermissionStatus.Denied);

        public Task<bool> ShouldShowRequestPermissionRationaleAsync(Permission permission) =>
            Task.FromResult(Kept(refused, permission) && !granted.Contains(permission));

        public async Task<Dictionary<Permission, PermissionStatus>> RequestPermissionsAsync(params Permission[] permissions)
        {
            var results = new List<AndroidPermission>();
            foreach (var permission in permissions)
            {
                var allow = Kept(granted, permission)
                    || await Phone.Ask("Allow D5影視台 to access " + permission.ToString().ToLowerInvariant() + "?", new[] { "Allow", "Deny" }) == "Allow";
                results.Add(allow ? AndroidPermission.Granted : AndroidPermission.Denied);
            }
            var answer = pending = new TaskCompletionSource<Dictionary<Permission, PermissionStatus>>();
            var asked = permissions.Select(p => names[p]).ToArray();
            (Phone.Screen?.Invoke() as Android.App.Activity)?.OnRequestPermissionsResult(RequestCode, asked, results.ToArray());
            // Unlike the plugin, whose request waits until the activity forwards the result, the
            // stub hands the answers to its own handler when the activity did not do so.
            if (!answer.Task.IsCompleted) OnRequestPermissionsResult(RequestCode, asked, results.ToArray());
            return await answer.Task;
        }

        public void OnRequestPermissionsResult(int requestCode, string[] permissions, AndroidPermission[] grantResults)
        {
            if (requestCode != RequestCode) return;
            var statuses = new Dictionary<Permission, PermissionStatus>();
            for (int i = 0; i < permissions.Length; i++)
            {
                var permission = names.First(n => n.Value == permissions[i]).Key;
                var ok = grantResults[i] == AndroidPermission.Granted;
                (ok ? granted : refused).Add(permission);
                statuses[permission] = ok ? PermissionStatus.Granted : PermissionStatus.Denied;
            }
            pending?.TrySetResult(statuses);
            pending = null;
        }
    }
}
