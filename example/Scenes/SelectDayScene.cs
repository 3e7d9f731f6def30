using UnityEngine;
using UnityEngine.UI;
using Make = Build;

/// <summary>
/// Scene 2, the day select: the day's slot machine (tooth, ducks and fang prizes only) and Play,
/// which goes through OneTimerManager: half the time a one-time perk is offered (SpecialOffer,
/// with its PopUpTimer clock), bought with fangs or an ad, before the day (scene 3) loads.
/// </summary>
public static class SelectDayScene
{
    public static void Build()
    {
        UISFX sounds = MenuParts.Sounds();
        Money money = Make.Add<Money>("Money");
        MenuParts.SlotMachine(null, true, true, sounds, money, null, null);

        OneTimerManager offer = Make.Add<OneTimerManager>("OneTimerManager");
        Transform root = offer.transform;
        offer.money = money;
        offer.loadLevel = MenuParts.Loader("StartDay", 3, root);
        MenuParts.OnClick(Make.Obj("DayPlayButton"), offer.gameObject, "OneTimer");

        offer.specialOffer = MenuParts.PopUp("SpecialOffer", root);
        PopUpTimer timer = offer.specialOffer.AddComponent<PopUpTimer>();
        timer.oneTimerManager = offer;
        timer.ClockImg = Make.Add<Image>("OfferClock", offer.specialOffer.transform);
        MenuParts.OnClick(Make.Obj("OfferPayFangs", offer.specialOffer.transform), offer.gameObject, "PayFangs");
        MenuParts.OnClick(Make.Obj("OfferWatchAd", offer.specialOffer.transform), offer.gameObject, "WatchAd");
        MenuParts.OnClick(Make.Obj("OfferDecline", offer.specialOffer.transform), offer.gameObject, "LoadLevel");

        offer.success = MenuParts.PopUp("OfferSuccess", root);
        MenuParts.OnClick(Make.Obj("OfferGoodToGo", offer.success.transform), offer.gameObject, "GoodToGo");

        // Each failure popup offers the other way to pay, or the day without the perk.
        offer.notEnough = MenuParts.PopUp("OfferNotEnough", root);
        MenuParts.OnClick(Make.Obj("NotEnoughWatchAd", offer.notEnough.transform), offer.gameObject, "WatchAd");
        MenuParts.OnClick(Make.Obj("NotEnoughDecline", offer.notEnough.transform), offer.gameObject, "LoadLevel");
        offer.noAd = MenuParts.PopUp("OfferNoAd", root);
        MenuParts.OnClick(Make.Obj("NoAdPayFangs", offer.noAd.transform), offer.gameObject, "PayFangs");
        MenuParts.OnClick(Make.Obj("NoAdDecline", offer.noAd.transform), offer.gameObject, "LoadLevel");
        offer.failure = MenuParts.PopUp("OfferFailure", root);
        MenuParts.OnClick(Make.Obj("FailureDecline", offer.failure.transform), offer.gameObject, "LoadLevel");
    }
}
