// Stand-in for PayPal.Forms (not available here): no payment can be made, so Buy always answers Cancelled (unpaid).
using System.Threading.Tasks;
using PayPal.Forms.Abstractions;

namespace PayPal.Forms.Abstractions
{
    public enum PayPalStatus { Cancelled, Successful, Error }

    public class PayPalItem
    {
        public PayPalItem(string name, decimal price, string currency) { Name = name; Price = price; Currency = currency; }

        public string Name { get; }
        public decimal Price { get; }
        public string Currency { get; }
    }

    public class PaymentResult
    {
        public PayPalStatus Status { get; set; }
        public string ErrorMessage { get; set; }
        public ServerResponse ServerResponse { get; set; }
    }

    public class ServerResponse
    {
        public PaymentResponse Response { get; set; }
    }

    public class PaymentResponse
    {
        public string Id { get; set; }
    }
}

namespace PayPal.Forms
{
    public static class CrossPayPalManager
    {
        public static PayPalManager Current { get; } = new PayPalManager();
    }

    public class PayPalManager
    {
        /// <summary>
        /// Item and tax are never read here; the plugin opens the PayPal payment screen for them.
        /// </summary>
        public Task<PaymentResult> Buy(PayPalItem item, decimal tax) => Task.FromResult(new PaymentResult { Status = PayPalStatus.Cancelled });
    }
}
