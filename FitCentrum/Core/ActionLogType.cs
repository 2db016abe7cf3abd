/*
 * Enumerates the kinds of logged actions; most positive actions have a Storno counterpart, and
 * with no explicit values the members number from zero in declaration order.
 */
namespace FitCentrum.Core
{
    public enum ActionLogType
    {
        MoneyAdditionToAccount,
        ActivityPayment,
        StornoAmount,
        StornoActivityPayment,
        PermanentAccount,
        PermanentCash,
        StornoPermAccount,
        StornoPermCash,
        RestaurantPayment,
        StornoRestaurant,
        KontAccount,
        KontCash,
        StornoKontAccount,
        StornoKontCash,
        ActivityPermanent,
        ActivityKontovka,
        StornoActivityPermanent,
        StornoActivityKontovka
    }
}
