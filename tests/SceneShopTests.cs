using System.Linq;
using network;
using UnityEngine;
using Xunit;

public class SceneShopTests : GameTest
{
	static Scene_Shop Shop
	{
		get { return (Scene_Shop)MyGameManager.Get().scene; }
	}

	[Fact]
	public void ShowsMyBalancesAgainAfterAMegaphone()
	{
		Until(() => Shop.txtMyRuby.text == "500");
		Assert.Equal("1,234,567", Shop.txtMyCoin.text);

		Shop.OnBuyMegaphone();
		Until(() => Shop.txtMyRuby.text == "400");
		Assert.False(MyGameManager.Get().panelLoading.activeSelf);
	}
}
