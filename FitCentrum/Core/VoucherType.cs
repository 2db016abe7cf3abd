/*
 * Voucher kinds: a simplified voucher is zero and a standard invoice is one.
 */
namespace FitCentrum.Core
{
    public enum VoucherType
    {
        SimplifiedVoucher,
        // 0 - zjednoduseny
        Invoice
        // 1 - standardni faktura
    }
}
