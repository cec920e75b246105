using UnityEngine;

public class Buttons: MonoBehaviour
{
	[Header("Main Screen")]
	public GameObject play; // нажатие кнопки Play
	public GameObject shop; // нажатие кнопки Магазин
	public GameObject star; // нажатие кнопки Звездочка
	public GameObject sound; // нажатие кнопки Звук
	public GameObject rating; // нажатие кнопки Рейтинг
	public GameObject rating_go; // нажатие кнопки Рейтинг
	public GameObject like; // нажатие кнопки Лайк
	public GameObject noAds; // нажатие кнопки Реклама
	public GameObject share; // нажатие кнопки Поделиться
	public GameObject info; // нажатие кнопки Инфо

	// Use this for initialization
	void Start ()
	{
		
	}

	// Update is called once per frame
	void Update ()
	{
		
	}

	// Старт игры
	public void PlayDown ()
	{
		// Play shrinks to 0.9 when pressed while every other button grows to 1.3; each Up handler
		// restores 1.
		play.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
	}
	public void PlayUp ()
	{
		play.transform.localScale = new Vector3(1f, 1f, 1f);
	}
	// Открытие магазина
	public void ShopDown ()
	{
		// Pressed state only; ShopUp must run to return the scale to 1, or the button stays
		// enlarged.
		shop.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
	}
	public void ShopUp ()
	{
		shop.transform.localScale = new Vector3(1f, 1f, 1f);
	}
		
	// Открытие рейтинга
	public void StarDown ()
	{
		star.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
	}
	public void StarUp ()
	{
		star.transform.localScale = new Vector3(1f, 1f, 1f);
	}
	// Отключить/Включить звук
	public void SoundDown ()
	{
		sound.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
	}
	public void SoundUp ()
	{
		sound.transform.localScale = new Vector3(1f, 1f, 1f);
	}
	// Открытие рейтинга
	public void RatingDown ()
	{
		rating.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
	}
	public void RatingUp ()
	{
		rating.transform.localScale = new Vector3(1f, 1f, 1f);
	}
	// Оценить игру
	public void Rating_Go_Down ()
	{
		// Shares the "rating" comment with the rating field above but scales a separate object, so
		// both must be assigned.
		rating_go.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
	}
	public void Rating_Go_Up ()
	{
		rating_go.transform.localScale = new Vector3(1f, 1f, 1f);
	}
	// Ставим лайк
	public void LikeDown ()
	{
		like.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
	}
	public void LikeUp ()
	{
		like.transform.localScale = new Vector3(1f, 1f, 1f);
	}
	// Отключить рекламу
	public void NoAdsDown ()
	{
		// Each Down/Up pair touches only its own field, so an unassigned field throws only when
		// that button is pressed.
		noAds.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
	}
	public void NoAdsUp ()
	{
		noAds.transform.localScale = new Vector3(1f, 1f, 1f);
	}
	// Пригласить друзей
	public void ShareDown ()
	{
		share.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
	}
	public void ShareUp ()
	{
		share.transform.localScale = new Vector3(1f, 1f, 1f);
	}
	// Информация
	public void InfoDown ()
	{
		info.transform.localScale = new Vector3(1.3f, 1.3f, 1.3f);
	}
	public void InfoUp ()
	{
		info.transform.localScale = new Vector3(1f, 1f, 1f);
	}
}
