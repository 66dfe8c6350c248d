/*
 * Shows a player's photo album as a scrolling list of thumbnails beside one large selected photo,
 * with like, view, delete, upload and report controls. Request first runs OnRequest on an empty
 * list to reset the panel, then asks the server for the album and handles the reply in OnRequest
 * again. OnRequest fills a pool of PhotoItem objects and selects the first photo through
 * SetMainIcon, which stores it in MainInfo. LikeClick, LookClick, DeletePhoto and OtherCLick all
 * act on MainInfo. Update and OnDrag let the large photo be dragged vertically and ease back
 * toward an anchor once released.
 */
using System;
using System.Collections.Generic;
using usercmd;
using UnityEngine;


public class PhotoHomePage : BasePanel
{
	[HideInInspector]
	public ulong playerid;

	public UITexture MainPhoto;

	public UIScrollView RightScrollView;

	public GameObject PhotoItem;

	public GameObject AddPhotoItem;

	public GameObject DeletGO;

	public GameObject OtherGO;

	public GameObject LikeRootGO;

	public UILabel curPagelable;

	public UILabel MaxPagelable;

	public UISprite LikeSprite;

	public UILabel LikeNum;

	public UILabel LookNum;

	public UISprite LookSprite;

	public UILabel TitleLable;

	public UIPlayTween ZanPlay;

	public GameObject CheckFailGO;

	public GameObject CheckingGO;

	public GameObject NullGO;

	public Transform FollowTF;

	public Transform TextureTF;

	private RetPhotoList.PhotoInfo MainInfo;

	[NonSerialized]
	public List<PhotoItem> PhotoList = new List<PhotoItem>();

	[NonSerialized]
	public RetPhotoList EmptyPhotoList = new RetPhotoList();

	private string Path_save;

	private string destination;

	/// <summary>
	/// False while Request runs its local reset pass, true for the server reply. OnRequest uses it
	/// to skip the waiting indicator, NullGO, the add button and the tween during the reset.
	/// </summary>
	private bool netRequest = true;

	public override void Awake()
	{
		base.Awake();
		// References come by fixed index from UIReference.ObjectList (0 to 17), so reordering that
		// list breaks the wiring. Without the component, nothing is wired.
		UIReference component = base.GetComponent<UIReference>();
		if (component != null)
		{
			TitleLable = base.transform.FindChild("Label").GetComponent<UILabel>();
			MainPhoto = component.ObjectList[0].GetComponent<UITexture>();
			RightScrollView = component.ObjectList[1].GetComponent<UIScrollView>();
			PhotoItem = component.ObjectList[2];
			PhotoItem.SetActive(value: true);
			AddPhotoItem = component.ObjectList[3];
			AddPhotoItem.AddComponent<MyUIButtonListener>().onClick += AddPhoto;
			AddPhotoItem.SetActive(value: true);
			// The template item is also pool entry 0, so the first photo reuses it instead of a
			// clone.
			PhotoList.Add(PhotoItem.AddComponent<PhotoItem>());
			PhotoList[0].OnOk = SetMainIcon;
			DeletGO = component.ObjectList[4];
			DeletGO.AddComponent<MyUIButtonListener>().onClick = DeletePhoto;
			LikeRootGO = component.ObjectList[5];
			curPagelable = component.ObjectList[6].GetComponent<UILabel>();
			MaxPagelable = component.ObjectList[7].GetComponent<UILabel>();
			LikeNum = component.ObjectList[8].GetComponent<UILabel>();
			LookNum = component.ObjectList[9].GetComponent<UILabel>();
			LikeSprite = component.ObjectList[10].GetComponent<UISprite>();
			LikeSprite.transform.parent.gameObject.AddComponent<MyUIButtonListener>().onClick += LikeClick;
			LookSprite = component.ObjectList[11].GetComponent<UISprite>();
			ZanPlay = component.ObjectList[12].GetComponent<UIPlayTween>();
			ZanPlay.resetOnPlay = true;
			CheckFailGO = component.ObjectList[13];
			CheckingGO = component.ObjectList[14];
			NullGO = component.ObjectList[15];
			OtherGO = component.ObjectList[16];
			OtherGO.AddComponent<MyUIButtonListener>().onClick = OtherCLick;
			TextureTF = component.ObjectList[0].transform;
			component.ObjectList[0].AddComponent<MyUIButtonListener>().onDrag = OnDrag;
			FollowTF = component.ObjectList[17].transform;
		}
	}

	public void OnShow()
	{
		// Runs only when the panel is hidden, so showing it while already open does not send a
		// second request.
		if (!base.gameObject.activeInHierarchy)
		{
			base.gameObject.SetActive(value: true);
			NullGO.SetActive(value: false);
			Request();
			PersonalHomePage.Instance.m_HomePageType = PersonalHomePage.HomePageType.PhotoHomePage;
			NetworkUpdater.OnCleanPush(4);
		}
	}

	public void OnClose()
	{
		base.gameObject.SetActive(value: false);
	}

	public void Request()
	{
		if (curUIPanel != null)
		{
			curUIPanel.alpha = 0f;
		}
		// The empty-list pass clears the old album before the server replies. Resetting the flag
		// before the network call marks the callback as the real reply.
		netRequest = false;
		OnRequest(EmptyPhotoList, null);
		ResManager.Unload();
		DeletGO.SetActive(value: false);
		OtherGO.SetActive(value: false);
		TitleLable.text = LanguageManager.GetLanguage((playerid == LocalDataManager.ID) ? "1773" : "1820");
		netRequest = true;
		NetworkUpdater.instance.RetPhotoList(OnRequest, playerid);
	}

	public void OnRequest(RetPhotoList list, RetErrorMsg err)
	{
		// A null NullGO stops a reply that arrives after the panel's objects are gone.
		if (list != null && NullGO != null)
		{
			if (netRequest)
			{
				UICenter.instance.ClearWaiting();
				if (list.Data.Count > 0)
				{
					UICenter.instance.ShowHideWaiting(show: true);
				}
				NullGO.SetActive(list.Data.Count <= 0);
			}
			MaxPagelable.text = "/" + list.Data.Count;
			Debuger.Log("照片数量:" + list.Data.Count);
			DeletGO.SetActive(LocalDataManager.ID == playerid && list.Data.Count > 0);
			OtherGO.SetActive(LocalDataManager.ID != playerid && list.Data.Count > 0);
			// Places the add button in the slot after the last photo. With 2 photos, 176 - 136*2 =
			// -96, which is slot index 2.
			AddPhotoItem.transform.localPosition = Vector3.up * (176f - 136 * list.Data.Count);
			AddPhotoItem.SetActive(value: false);
			// Uploads are offered only on the player's own album, only after the reply, and only
			// below 30 photos.
			if (netRequest && list.Data.Count < 30 && LocalDataManager.ID == playerid)
			{
				AddPhotoItem.SetActive(value: true);
			}
			// Every pooled item is hidden first, so entries beyond the new count stay hidden.
			for (int i = 0; i < PhotoList.Count; i++)
			{
				PhotoList[i].gameObject.SetActive(value: false);
			}
			for (int i = 0; i < list.Data.Count; i++)
			{
				// The pool grows by cloning the template. Clone i sits at 176 - 136*i, so i = 1
				// lands at 40. Each clone gets OnOk so clicking it selects its photo.
				if (i >= PhotoList.Count)
				{
					GameObject item = UnityEngine.Object.Instantiate(PhotoItem);
					item.transform.parent = RightScrollView.transform;
					item.transform.localScale = Vector3.one;
					item.transform.localPosition = Vector3.up * (176f - 136 * i);
					PhotoList.Add(item.GetComponent<PhotoItem>());
					PhotoList[i].OnOk = SetMainIcon;
				}
				PhotoList[i].SetInfo(list.Data[i]);
				PhotoList[i].gameObject.SetActive(value: true);
			}
			if (list.Data.Count > 0)
			{
				SetMainIcon(list.Data[0]);
			}
			else
			{
				SetMainIcon(null);
			}
			// The tween and scroll reset run only for the server reply, not the reset pass.
			if (netRequest && PlayTween != null)
			{
				PlayTween.Play(tweenForward: true);
				RightScrollView.ResetPosition();
			}
		}
	}

	public void DoRefresh()
	{
	}

	public void AddPhoto(GameObject go)
	{
		// The picked texture is uploaded on the main thread. On completion a message is shown and
		// the album reloads.
		SelectAddPhotoPanel.Show(delegate(Texture2D tex)
		{
			Loom.QueueOnMainThread(delegate
			{
				DXUpload.Upload(tex, delegate(string text)
				{
					PopMessageUIItem.Show(1822);
					Request();
				}, 1);
			});
		});
	}

	public void DeletePhoto(GameObject go)
	{
		MessageBoxUIPanel.instance.Open(LanguageManager.GetLanguage("1798"), delegate
		{
			// Deletes whichever photo is in MainInfo when OK is pressed. The album reloads only if
			// the server returns code 0.
			if (MainInfo != null)
			{
				NetworkUpdater.instance.DelPhoto(delegate(RetErrorMsg err)
				{
					if (err.RetCode == 0 && MainPhoto != null)
					{
						Request();
						PopMessageUIItem.Show(1829);
					}
				}, MainInfo.Id);
			}
		});
		MessageBoxUIPanel.instance.SetOKButtonColor(ok: false);
	}

	/// <summary>
	/// This shows the thumbnail first, then swaps in the full image. The checks drop callbacks that
	/// arrive after the panel is destroyed or another photo was chosen.
	/// </summary>
	public void SetMainIcon(RetPhotoList.PhotoInfo info)
	{
		// The old image is cleared at once, so the previous photo never shows under the new info
		// while the downloads run.
		MainPhoto.mainTexture = null;
		LikeRootGO.SetActive(info != null);
		if (info != null)
		{
			Debuger.Log("SetMainIcon:" + info.UploadUrl);
			curPagelable.text = RefreshSelect(info.Id).ToString();
			RefreshLike(info);
			// MainInfo must be set before LookClick, which reads it, and before the downloads,
			// whose callbacks compare against it.
			MainInfo = info;
			LookClick(null);
			DXLoad.instance.DownLoadTexture(info.Thumb198, delegate(Texture2D tex)
			{
				if (MainPhoto != null && MainInfo == info)
				{
					MainPhoto.mainTexture = tex;
					curPagelable.text = RefreshSelect(info.Id).ToString();
					DXLoad.instance.DownLoadTexture(info.UploadUrl, delegate(Texture2D tex2)
					{
						if (MainPhoto != null && MainInfo == info)
						{
							MainPhoto.mainTexture = tex2;
							curPagelable.text = RefreshSelect(info.Id).ToString();
							Resources.UnloadUnusedAssets();
							// The waiting indicator that OnRequest turned on is cleared only after
							// the current photo's full image arrives.
							UICenter.instance.ShowHideWaiting(show: false);
						}
					}, null, issmall: true);
				}
			}, null, issmall: true);
		}
		else
		{
			// With no photo there is nothing to download, so the indicator is cleared here.
			UICenter.instance.ShowHideWaiting(show: false);
		}
	}

	/// <summary>
	/// Returns the 1-based position of the pool item that reports itself selected, or 0 if none
	/// does. If several match, the last one wins. Hidden pooled items are counted but never match.
	/// </summary>
	public int RefreshSelect(string photoid)
	{
		int result = 0;
		int position = 0;
		foreach (PhotoItem photo in PhotoList)
		{
			position++;
			// SetSelect comes first in the condition, so it runs on every item and updates its
			// selection state, visible or not.
			if (photo.SetSelect(photoid) && photo.gameObject.activeSelf)
			{
				result = position;
			}
		}
		return result;
	}

	private void RefreshLike(RetPhotoList.PhotoInfo info)
	{
		if (info != null && LikeNum != null)
		{
			// State 1 shows the counts and like button, 2 shows the failed-check mark, and 0 the
			// checking mark.
			LikeNum.gameObject.SetActive(info.State == 1);
			LookNum.gameObject.SetActive(info.State == 1);
			LikeSprite.transform.parent.gameObject.SetActive(info.State == 1);
			LookSprite.transform.parent.gameObject.SetActive(info.State == 1);
			if (info.State == 1)
			{
				// Counts from 1000 up are shown in thousands with two decimals. For example, 1234
				// gives 1234/1000f = 1.234, shown as "1.23K", while 999 stays "999".
				LikeNum.text = ((info.LaudNum < 1000) ? info.LaudNum.ToString() : $"{(info.LaudNum / 1000f).ToString("F2")}K");
				LookNum.text = ((info.ShowNum < 1000) ? info.ShowNum.ToString() : $"{(info.ShowNum / 1000f).ToString("F2")}K");
				LikeSprite.enabled = info.IsPraise;
				LookSprite.enabled = false;
			}
			CheckFailGO.SetActive(info.State == 2);
			CheckingGO.SetActive(info.State == 0);
		}
	}

	public void LikeClick(GameObject go)
	{
		if (MainInfo != null)
		{
			// Toggles the like on the server. The local count and flag change only after code 0,
			// and only liking plays the tween.
			if (MainInfo.IsPraise)
			{
				NetworkUpdater.instance.DelPraisePhoto(delegate(RetErrorMsg err)
				{
					if (err.RetCode == 0 && MainInfo != null)
					{
						MainInfo.IsPraise = false;
						MainInfo.LaudNum--;
						RefreshLike(MainInfo);
					}
				}, MainInfo.Id);
			}
			else
			{
				NetworkUpdater.instance.PraisePhoto(delegate(RetErrorMsg err)
				{
					if (err.RetCode == 0 && MainInfo != null)
					{
						MainInfo.IsPraise = true;
						MainInfo.LaudNum++;
						RefreshLike(MainInfo);
						ZanPlay.Play(tweenForward: true);
					}
				}, MainInfo.Id);
			}
		}
	}

	public void LookClick(GameObject go)
	{
		// A view is recorded only for someone else's photo not yet marked shown. The IsShow flag
		// set on success stops repeat calls.
		if (MainInfo != null && LocalDataManager.ID != playerid && !MainInfo.IsShow)
		{
			NetworkUpdater.instance.ShowPhoto(delegate(RetErrorMsg err)
			{
				if (err.RetCode == 0 && MainInfo != null)
				{
					MainInfo.IsShow = true;
				}
			}, MainInfo.Id);
		}
	}

	public void OtherCLick(GameObject go)
	{
		// Reporting needs a loaded image. The local reported cache is checked first, and a
		// positive server answer is added to it so the next check skips the server.
		if (MainPhoto != null && MainPhoto.mainTexture != null && MainInfo != null)
		{
			Action reported = delegate
			{
				OtherUIPanel.Show(new Vector3(240f, 270f, 0f), LanguageManager.GetLanguage(1930), null);
			};
			Action noreported = delegate
			{
				OtherUIPanel.Show(new Vector3(240f, 270f, 0f), LanguageManager.GetLanguage(1882), delegate
				{
					ReportUIPanel.Show(ReprotType.Photo, MainInfo.Id, PersonalHomePage.Instance.m_PlayerMainHomePage.m_detailInfo.Account);
				});
			};
			if (UINetData.Instance.CheckReproted(MainInfo.Id))
			{
				reported();
			}
			else
			{
				NetworkUpdater.instance.CheckReported(delegate(IsReportMsg msg, RetErrorMsg err)
				{
					// On an error or an empty reply no menu is shown.
					if (msg != null && err == null && MainInfo != null)
					{
						if (msg.Ret)
						{
							UINetData.Instance.AddReported(MainInfo.Id);
							reported();
						}
						else
						{
							noreported();
						}
					}
				}, (int)ReprotType.Photo, MainInfo.Id);
			}
		}
	}

	private void SaveHandler()
	{
		// Writes the main texture as JPG under the camera folder, but only when ShareTool holds a
		// current texture. It then calls the Android activity's UpdataPic method with the path
		// relative to DCIM.
		string fileName = "/Photo" + MainInfo.Id + ".jpg";
		destination = "/mnt/sdcard/DCIM/Camera";
		if (!System.IO.Directory.Exists(destination))
		{
			System.IO.Directory.CreateDirectory(destination);
		}
		destination = destination + "/" + fileName;
		Path_save = destination;
		if (ShareTool.Instance.CurrTexture2D != null)
		{
			System.IO.File.WriteAllBytes(Path_save, ((Texture2D)MainPhoto.mainTexture).EncodeToJPG());
		}
		AndroidJavaClass androidJavaClass = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		AndroidJavaObject androidJavaObject = androidJavaClass.GetStatic<AndroidJavaObject>("currentActivity");
		androidJavaObject.Call("UpdataPic", "Camera/" + fileName);
	}

	public override void Update()
	{
		base.Update();
		// While no touch or left mouse button is held, the photo eases toward the anchor. Each
		// frame covers deltaTime*5 of the gap, about 8% at 60 fps. The anchor is hidden while
		// pressed.
		if (Input.touchCount == 0 && !Input.GetMouseButton(0))
		{
			if (!FollowTF.gameObject.activeInHierarchy)
			{
				FollowTF.gameObject.SetActive(value: true);
			}
			TextureTF.position = Vector3.Lerp(TextureTF.position, FollowTF.position, Time.deltaTime * 5f);
		}
		else if (FollowTF.gameObject.activeInHierarchy)
		{
			FollowTF.gameObject.SetActive(value: false);
		}
	}

	public void OnDrag(GameObject go, Vector2 delta)
	{
		// Only vertical drag is used. Pixels are scaled to UI units by activeHeight/Screen.height,
		// so 10 px on a 1440 px screen with activeHeight 720 moves 5 units.
		delta.x = 0f;
		delta.y = delta.y * UIRoot.list[0].activeHeight / Screen.height;
		TextureTF.localPosition += Vector3.up * delta.y;
		// Both move by the same amount, so the gap between photo and anchor is kept during the
		// drag.
		FollowTF.localPosition += Vector3.up * delta.y;
	}
}
