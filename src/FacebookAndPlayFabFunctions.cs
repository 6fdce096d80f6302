/*
 * Links a Facebook login to a PlayFab account and shows a leaderboard of the stored record. Login
 * runs from Facebook to PlayFab's LoginWithFacebook, then to a Graph /me lookup whose user id
 * becomes the PlayFab display name, and then the score is uploaded and the menus are shown.
 * UpdateScore and the ranking buttons both lead to RefreshRankinh, which waits two seconds, hides
 * every row and requests either the global board or the friends board. Each returned entry starts
 * a Graph call whose callback fills the row named by its rank, and the last-position entry sets
 * the shared flag that Update uses to reset the scrollbar.
 */
using System.Collections;
using System.Collections.Generic;
using Facebook.MiniJSON;
using Facebook.Unity;
using PlayFab;
using PlayFab.ClientModels;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Static state outlives scene loads and component instances, so a later scene's Start can skip
/// login when isLoggedOnPlayFab is already true.
/// </summary>
public static class FacebookAndPlayFabInfo
{
    /// <summary>
    /// Set only after the Graph /me lookup that follows PlayFab login succeeds; it gates score
    /// upload, leaderboard loading and sharing.
    /// </summary>
    public static bool isLoggedOnPlayFab = false;
    /// <summary>
    /// Set when the callback for the last-position leaderboard entry finishes; while it is true,
    /// Update pins the scrollbar, and Upscrollbar clears it one second later.
    /// </summary>
    public static bool leaderboardLoaded = false;
    /// <summary>
    /// Set true when a leaderboard request is sent and false together with leaderboardLoaded.
    /// </summary>
    public static bool leaderboardIsLoading = false;

    /// <summary>
    /// Filled from the PlayFab login result, while the Facebook id and name come from the Graph /me
    /// response.
    /// </summary>
    public static string userPlayFabId = string.Empty;
    public static string userFacebookId = string.Empty;
    public static string userName = string.Empty;
}

public class FacebookAndPlayFabFunctions : MonoBehaviour
{

    /// <summary>
    /// Read permissions requested on every Facebook login call.
    /// </summary>
    private List<string> permissions = new List<string>() { "public_profile", "email", "user_friends" };
    public GameObject DialogLoggedIn;
    public GameObject DialogLoggedOut;
    public Text DialogUsername;
    public GameObject DialogProfilePic;

    /// <summary>
    /// LoadLeaderBoard shows the Loading indicator only while this panel is active in the
    /// hierarchy.
    /// </summary>
    public GameObject Leaderboard;
    /// <summary>
    /// ClearLeadboard deactivates the children of this object, but GetLeaderboardSucessCallback
    /// finds the row parent again by the name "ScrollContent".
    /// </summary>
    public GameObject ScrollContent;
    int points;

    private bool IsLoggedIn;
    private string ProfileName;
    private Image ProfilePic;

    public Scrollbar scrollbar;

    /// <summary>
    /// Hidden as soon as any row is filled, or directly when the returned board is empty.
    /// </summary>
    public GameObject Loading;

    

    

    [Header("Wellcome Message Player")]
    [Space(2)]
    public string wellcomeMessage = "Hello";

    /// <summary>
    /// linkGame and gamePicture are turned into System.Uri in ShareWithFacebook, so both must hold
    /// absolute URIs or the constructor throws.
    /// </summary>
    [Header("Shared Facebook")]
    public string linkGame = string.Empty ;
    public string gameTitle = string.Empty;
    [TextArea]
    public string message = string.Empty;
    public string gamePicture = string.Empty;

    //bool para trocar o ranking
    private bool friends;
    public Button bntRankingGeral;
    public Button bntRankingFriends;
    

    #region Unity and Facebook Functions

    /// <summary>
    /// Facebook initialization is asynchronous, and InitCallback runs when it finishes.
    /// </summary>
    private void Awake()
    {
        FB.Init(InitCallback);
    }

    /// <summary>
    /// The PlayFab title id comes from UpdateLeaderboard and has to be set before any PlayFab
    /// request in this class.
    /// </summary>
    void Start()
    {
        //Pega o TITLE ID do ranking de acordo com a flag da fase
        PlayFabSettings.TitleId = UpdateLeaderboard.Instance.gameTitleId;

        // The button for the ranking being shown is disabled; friends starts false, so the global
        // button begins disabled.
        if (friends)
        {
            bntRankingFriends.interactable = false;
            bntRankingGeral.interactable = true;

        }else
        {
            bntRankingFriends.interactable = true;
            bntRankingGeral.interactable = false;

        }

        // When an earlier scene has already finished the PlayFab login, the menus, profile and
        // score refresh run at once without a new Facebook login.
        if(!FacebookAndPlayFabInfo.isLoggedOnPlayFab)
        {
            DialogLoggedIn.SetActive(false); 
            Leaderboard.SetActive(false);
        }
        else
        {
            DealWithFBMenus(true);
           
            GetProfile();
            UpdateScore();
        }
    }

    void Update()
    {
        // While the flag is set, the scrollbar is forced to 1 every frame; Upscrollbar clears the
        // flag after one second, which ends this.
        if(FacebookAndPlayFabInfo.leaderboardLoaded)
        {
            scrollbar.value = 1f;
            
            StartCoroutine ("Upscrollbar");
        }

        

    }

    IEnumerator Upscrollbar()
    {
        yield return new WaitForSeconds(1);
        FacebookAndPlayFabInfo.leaderboardLoaded  = false;

    }

    private void InitCallback()
    {
        // ActivateApp is called only when init reports success.
        if (FB.IsInitialized)
        {
            FB.ActivateApp();
        }
    }

    /// <summary>
    /// Realizar logout do Facebook.
    /// </summary>
    public void LogoutFB()
    {
        FB.LogOut();
        // The next login, perhaps with another account, must log in to PlayFab again.
        FacebookAndPlayFabInfo.isLoggedOnPlayFab = false;
        ClearLeadboard();
        Loading.SetActive(true);
        DialogLoggedIn.SetActive(false);
        DialogLoggedOut.SetActive(true);
        Leaderboard.SetActive(false);
    }

    /// <summary>
    /// Realizar login no Facebook.
    /// </summary>
    public void Login()
    {
        // Se o jogador não estiver atualmente logado fará o login...
        if (!FB.IsLoggedIn)
        {
            FB.LogInWithReadPermissions(permissions, LoginFacebookCallBack);
        }//...caso contrário, atualiza os menus e o score e loga novamente.
        else
        {
            // Even when already logged in, the menus and score refresh first, and then the login
            // call is repeated so the callback chain runs again.
            DealWithFBMenus(true);
            UpdateScore();
            FB.LogInWithReadPermissions(permissions, LoginFacebookCallBack);
        }
    }

    //Retorno do processo de login no Facebook.
    void LoginFacebookCallBack(ILoginResult loginResult)
    {
        // Success needs no error, no cancellation and a non-empty raw result; any other outcome is
        // only logged.
        if (loginResult == null)
        {
            Debug.Log("Could not log in to facebook.");
            

            return;
        }
        else if (string.IsNullOrEmpty(loginResult.Error) && !loginResult.Cancelled && !string.IsNullOrEmpty(loginResult.RawResult))
        {
            Debug.Log("Success while logging into Facebook.");
            GetProfile();
            DealWithFBMenus(true);

            // PlayFab login is skipped when it was already done this session; CreateAccount true
            // lets PlayFab create an account for a Facebook user it has not seen.
            if (!FacebookAndPlayFabInfo.isLoggedOnPlayFab)
            {
                LoginWithFacebookRequest playFabFacebookLoginRequest = new LoginWithFacebookRequest()
                {
                    TitleId = PlayFabSettings.TitleId,
                    AccessToken = AccessToken.CurrentAccessToken.TokenString,
                    CreateAccount = true
                };
                PlayFabClientAPI.LoginWithFacebook(playFabFacebookLoginRequest, PlayFabLoginSucessCallBack, PlayFabErrorCallBack);
            }
        }
        else
        {
            Debug.Log("Could not log in to facebook.");
        }
    }

    /// <summary>
    /// Makes two independent Graph calls: the first name goes to DisplayUsername, and the 100x100
    /// picture becomes the dialog avatar, with a sprite rect that matches the requested size and a
    /// bottom-left pivot.
    /// </summary>
    public void GetProfile()
    {
        FB.API("/me?fields=first_name", HttpMethod.GET, DisplayUsername);

        //get profile ava
        Image MyPicAvatar = DialogProfilePic.GetComponent<Image>();

        FB.API("/me/picture?type=square&height=100&width=100", HttpMethod.GET, picResult =>
        {
            if (picResult.Texture != null)
            {
                MyPicAvatar.sprite = Sprite.Create(picResult.Texture, new Rect(0, 0, 100, 100), new Vector2(0, 0));
            }
            else
            {
                Debug.Log(picResult.RawResult);
            }
        });
    }

    void DisplayUsername(IResult result)
    {
        if (result.Error == null)
        {
            // Concatenating with "" turns the dictionary's object value into a string.
            ProfileName = "" + result.ResultDictionary["first_name"];

        }
        else
        {
            Debug.Log(result.Error);
            // An empty name still lets the welcome text show and the waiting coroutine end.
            ProfileName = string.Empty;
        }
    }

    /// <summary>
    /// Each call with true fetches the profile again; if the name is still null, WaitForProfileName
    /// polls every frame and calls back into this method once DisplayUsername has set it.
    /// </summary>
    private void DealWithFBMenus(bool isLoggedIn)
    {
        if (isLoggedIn)
        {
            GetProfile();

            DialogLoggedIn.SetActive(true);
            DialogLoggedOut.SetActive(false);
            Leaderboard.SetActive(true);

            if (ProfileName != null)
            {
                Text UserMsg = DialogUsername.GetComponent<Text>();
                UserMsg.text = wellcomeMessage + " " + ProfileName;
            }
            else
            {
                StartCoroutine("WaitForProfileName");
            }
            if (ProfilePic != null)
            {
                Image ProfileImage = DialogProfilePic.GetComponent<Image>();
                ProfileImage.sprite = ProfilePic.sprite;
            }
            else
            {
                StartCoroutine("WaitForProfilePic");
            }
        }
        else
        {
            DialogLoggedIn.SetActive(false);
            DialogLoggedOut.SetActive(true);
            Leaderboard.SetActive(false);
        }
    }

    IEnumerator WaitForProfileName()
    {
        // ProfileName stays null until DisplayUsername runs, and that method assigns it on both
        // success and error.
        while (ProfileName == null)
        {
            yield return null;
        }

        DealWithFBMenus(true);

    }

    IEnumerator WaitForProfilePic()
    {
        while (ProfilePic == null)
        {
            yield return null;
        }

        DealWithFBMenus(FB.IsLoggedIn);
    }

    #endregion
    #region PlayFab Functions

    /// <summary>
    /// Next step of the login chain: store the PlayFab id, then ask Graph for /me to get the
    /// Facebook id and name.
    /// </summary>
    void PlayFabLoginSucessCallBack(LoginResult playfabLoginResult)
    {
        Debug.Log("Success Login to PlayFab.");
        FacebookAndPlayFabInfo.userPlayFabId = playfabLoginResult.PlayFabId;

        FB.API("/me", HttpMethod.GET, CollectLoggedUserInfoCallback);
    }

    void CollectLoggedUserInfoCallback(IGraphResult result)
    {
        if (result == null)
        {
            Debug.Log("Unable to collect user data on Facebook.");
            return;
        }
        else if (string.IsNullOrEmpty(result.Error) && !result.Cancelled && !string.IsNullOrEmpty(result.RawResult))
        {
            Debug.Log("Success in collecting user account data on Facebook");
            try
            {
                // A response without a name or id key throws KeyNotFoundException before the login
                // flags below are set.
                var response = Json.Deserialize(result.RawResult) as Dictionary<string, object>;

                string userName = response["name"] as string;
                // The Facebook user ID becomes the PlayFab display name so leaderboard rows can be
                // resolved back to Facebook profiles.
                string userFacebookId = response["id"] as string;

                Debug.Log(Facebook.Unity.Utilities.ToJson(response));

                // The success callback for this update carries on the chain with UpdateScore and
                // the menus.
                PlayFabClientAPI.UpdateUserTitleDisplayName(new UpdateUserTitleDisplayNameRequest() { DisplayName = userFacebookId }, UpdateUserTitleDisplayNameSucessCallback, PlayFabErrorCallBack);

                FacebookAndPlayFabInfo.isLoggedOnPlayFab = true;
                FacebookAndPlayFabInfo.userFacebookId = userFacebookId;
                FacebookAndPlayFabInfo.userName = userName;
            }
            catch (KeyNotFoundException ex)
            {
                Debug.Log("Unable to collect user data on Facebook. Error: " + ex.Message);
            }
        }
        else
        {
            Debug.Log("Unable to collect user data on Facebook.");
        }
    }

    /// <summary>
    /// Last step of the login chain: upload the score now that the account is named, then show the
    /// logged-in menus.
    /// </summary>
    void UpdateUserTitleDisplayNameSucessCallback(UpdateUserTitleDisplayNameResult result)
    {
        Debug.Log("The Display Name field of the user in PlayFab has been updated successfully.");
        UpdateScore();
        DealWithFBMenus(true);
    }

    void PlayFabErrorCallBack(PlayFabError playfabError)
    {
        Debug.Log(playfabError.ErrorMessage);
        Debug.Log(playfabError.ErrorDetails);
    }

    public void UpdateScore()
    {
        Debug.Log("CAIU NO ENVIAR SCORE E O RECORDE É" + UpdateLeaderboard.Instance.recorde );

        // A record of 0 is never uploaded; only the board is refreshed.
        if (UpdateLeaderboard.Instance.recorde == 0)
        {

            RefreshRankinh();

            Debug.Log("CAIU NO RECORD == 0  E O RECORDE É" + UpdateLeaderboard.Instance.recorde);
        }
        else
        {
             Debug.Log("CAIU NO SE NÃO NESSA PORRA" + UpdateLeaderboard.Instance.recorde);
                if (FacebookAndPlayFabInfo.isLoggedOnPlayFab)
                {
                    // The record is negated before upload: 90 becomes -90 and 120 becomes -120, so
                    // the smaller record is the larger statistic and comes first when values sort
                    // highest first, and the rows show the absolute value again.
                    List<StatisticUpdate> updatedStatistics = new List<StatisticUpdate>();
            
            //classificar ord asc
                updatedStatistics.Add(new StatisticUpdate
                    {
                        StatisticName = UpdateLeaderboard.Instance.RankingName,
                        Value = UpdateLeaderboard.Instance.recorde * -1
                    });
#pragma warning disable CS0618 // Type or member is obsolete
                // Success or failure of the upload is reported in the log.
                PlayFabClientAPI.UpdatePlayerStatistics(new UpdatePlayerStatisticsRequest
                    {
                        Statistics = updatedStatistics
                    },
                       UpdatePlayerStatisticsSucessCallback,
                       PlayFabErrorCallBack);
#pragma warning restore CS0618 // Type or member is obsolete
            // The board reload is delayed two seconds by RefreshRankinh rather than tied to the
            // upload callback.
            RefreshRankinh();

                }
                else
                {
                    Debug.Log("You can not change the Score without being logged in.");
                }
           
        }
        
        
        
    }

    void UpdatePlayerStatisticsSucessCallback(UpdatePlayerStatisticsResult updatePlayerStatisticsResult)
    {
        Debug.Log("Success when inserting / updating player's Score in PlayFab.");
    }

    /// <summary>
    /// Rows are deactivated, not destroyed, so the same "Player (n)" rows are reused, and filling a
    /// row activates it again.
    /// </summary>
    public void ClearLeadboard()
    {
        for (int i = 0; i < ScrollContent.transform.childCount; i++)
        {
            ScrollContent.transform.GetChild(i).gameObject.SetActive(false);
           
        }
    }

    public void RefreshRankinh()
    {
        
        // Each call starts its own delay, and each delay clears and reloads the board.
        StartCoroutine("Whait2Second");
        
    }

    IEnumerator Whait2Second()
    {
        yield return new WaitForSeconds(2);
        ClearLeadboard();
        LoadLeaderBoard();
        Debug.Log("RECORD IS: " + UpdateLeaderboard.Instance.recorde);
    }

    /// <summary>
    /// Both request types read 50 entries from position 0 of the statistic named in
    /// UpdateLeaderboard, and both clear the loaded flag so the scrollbar is not pinned until the
    /// new board's last entry arrives.
    /// </summary>
    public void LoadLeaderBoard()
    {
        Debug.Log("VEIO PARA O LOADLEADERBOARDDDDD " + UpdateLeaderboard.Instance.recorde);
        if(Leaderboard.activeInHierarchy)
          { Loading.SetActive(true); }
        

        if (FacebookAndPlayFabInfo.isLoggedOnPlayFab)
        {
            if(friends == false)
            {
                GetLeaderboardRequest playFabLeaderBoardRequest = new GetLeaderboardRequest();
                playFabLeaderBoardRequest.MaxResultsCount = 50;
                playFabLeaderBoardRequest.StatisticName = UpdateLeaderboard.Instance.RankingName;
                playFabLeaderBoardRequest.StartPosition = 0;
                Debug.Log("caiu onde os amigos são false  " + UpdateLeaderboard.Instance.recorde);

                FacebookAndPlayFabInfo.leaderboardLoaded = false;
                FacebookAndPlayFabInfo.leaderboardIsLoading = true;

                PlayFabClientAPI.GetLeaderboard(playFabLeaderBoardRequest, GetLeaderboardSucessCallback, PlayFabErrorCallBack);
            }
            if (friends == true)
            {
                GetFriendLeaderboardRequest playFabLeaderBoardRequest = new GetFriendLeaderboardRequest();
                playFabLeaderBoardRequest.MaxResultsCount = 50;
                playFabLeaderBoardRequest.StatisticName = UpdateLeaderboard.Instance.RankingName;
                playFabLeaderBoardRequest.StartPosition = 0;
                // Adds the player's Facebook friends to the friends board.
                playFabLeaderBoardRequest.IncludeFacebookFriends = true;

                FacebookAndPlayFabInfo.leaderboardLoaded = false;
                FacebookAndPlayFabInfo.leaderboardIsLoading = true;

                PlayFabClientAPI.GetFriendLeaderboard(playFabLeaderBoardRequest, GetLeaderboardSucessCallback, PlayFabErrorCallBack);

            }

        }
        else
        {
            Debug.Log("Unable to load Leaderboard Data without login.");
        }
    }

    /// <summary>
    /// Rows are filled asynchronously by GetUserInfoAndUpdateLeaderboard; an empty board produces
    /// no row callbacks, so the Loading indicator is hidden here instead.
    /// </summary>
    void GetLeaderboardSucessCallback(GetLeaderboardResult result)
    {
        if (result != null && result.Leaderboard != null)
        {
            GameObject leaderboard = GameObject.Find("ScrollContent");
            Debug.Log("LOCALIZOU O LEADERBOARD  " + UpdateLeaderboard.Instance.recorde);

            foreach (PlayerLeaderboardEntry leaderBoardLine in result.Leaderboard)
            {
                GetUserInfoAndUpdateLeaderboard(leaderBoardLine, leaderboard, result);
            }

            if (result.Leaderboard.Count == 0)
            {
                Debug.Log("LCAIU NO IF " + UpdateLeaderboard.Instance.recorde);
                Loading.SetActive(false);
            }
        }
    }
    #endregion

    #region Facebook and PlayFab Mixed Functions

    /// <summary>
    /// Each entry's display name holds the Facebook id set at login, so it is used to fetch the
    /// name and picture from Graph; on every branch, the entry whose Position + 1 equals the entry
    /// count (position 49 of 50) marks the board as loaded.
    /// </summary>
    void GetUserInfoAndUpdateLeaderboard(PlayerLeaderboardEntry leaderBoardLine, GameObject leaderboardGameObject, GetLeaderboardResult result)
    {
        Debug.Log("VEIO PAEGAAAR AS INFO DOS ZAMIGOOS " + UpdateLeaderboard.Instance.recorde);

        string userFacebookId = leaderBoardLine.DisplayName;

        FB.API("/" + userFacebookId, HttpMethod.GET, userInfoResult =>
        {
            if (userInfoResult == null)
            {
                Debug.Log("Unable to collect user data on Facebook.");
                if (leaderBoardLine.Position + 1 == result.Leaderboard.Count)
                {
                    FacebookAndPlayFabInfo.leaderboardLoaded = true;
                    FacebookAndPlayFabInfo.leaderboardIsLoading = false;
                    Debug.Log("Leaderboard data has been loaded.");
                }
                return;
            }
            else if (string.IsNullOrEmpty(userInfoResult.Error) && !userInfoResult.Cancelled && !string.IsNullOrEmpty(userInfoResult.RawResult))
            {
                Debug.Log("Success in collecting user account data on Facebook");
                try
                {
                    
                    var response = Json.Deserialize(userInfoResult.RawResult) as Dictionary<string, object>;

                    string userName = response["name"] as string;

                    // Position is zero-based, so position 0 fills the row named "Player (1)" and
                    // shows rank 1.
                    GameObject Player = leaderboardGameObject.transform.Find("Player (" + (leaderBoardLine.Position + 1) + ")").gameObject;
                    Player.transform.Find("FriendRank").GetComponent<Text>().text = (leaderBoardLine.Position + 1).ToString();
                    Player.transform.Find("FriendName").GetComponent<Text>().text = userName;


                    int pontosP;
                    pontosP = leaderBoardLine.StatValue;
                    // The stored values are negated records, so Abs turns -90 back into 90 for
                    // display.
                    pontosP = System.Math.Abs(pontosP);

                    Player.transform.Find("FriendScore").GetComponent<Text>().text = pontosP.ToString();


                    //SetProfilePic
                    Image FUserAvatar = Player.transform.Find("FriendAvatar").GetComponent<Image>();

                    // The picture arrives later in its own callback, so the row is shown before
                    // its avatar is set.
                    FB.API(userFacebookId + "/picture?type=square&width=100&height=100", HttpMethod.GET, picResult =>
                    {
                        if (picResult.Texture != null)
                        {
                            FUserAvatar.sprite = Sprite.Create(picResult.Texture, new Rect(0, 0, 100, 100), new Vector2(0, 0));
                        }
                        else
                        {
                            Debug.Log(picResult.RawResult);
                        }
                    });
                        // The row is shown and the loading indicator is hidden as soon as any
                        // row's name and score are filled.
                        Player.SetActive(true);
                    Loading.SetActive(false);
                        

                    //After Update the Leaderboard check if is the last user and stop the scrolling
                    if (leaderBoardLine.Position + 1 == result.Leaderboard.Count)
                    {
                        FacebookAndPlayFabInfo.leaderboardLoaded = true;
                        FacebookAndPlayFabInfo.leaderboardIsLoading = false;
                        Debug.Log("Leaderboard data has been loaded.");
                    }
                }
                catch (KeyNotFoundException ex)
                {
                    // Even when the name key is missing, the last entry still ends loading so the
                    // scrollbar reset runs.
                    if (leaderBoardLine.Position + 1 == result.Leaderboard.Count)
                    {
                        FacebookAndPlayFabInfo.leaderboardLoaded = true;
                        FacebookAndPlayFabInfo.leaderboardIsLoading = false;
                        Debug.Log("Leaderboard data has been loaded.");
                    }

                    Debug.Log("Unable to collect user data on Facebook. Error: " + ex.Message);
                }
            }
            else
            {
                Debug.Log("CAIU NO ELSE, NÃO TEM NINGUÉM COM PONTOS");
                if (leaderBoardLine.Position + 1 == result.Leaderboard.Count)
                {
                    FacebookAndPlayFabInfo.leaderboardLoaded = true;
                    FacebookAndPlayFabInfo.leaderboardIsLoading = false;
                    Debug.Log("Leaderboard data has been loaded.");
                    Debug.Log("CAIU NO ELSE, NÃO TEM NINGUÉM COM PONTOS PORRAAAAAAAAAAAAAAAAAAA");

                    
                }
                Debug.Log("Unable to collect user data on Facebook.");


            }
        });
    }



    public void ShareWithFacebook()
    {
        // Sharing checks the PlayFab login flag, not only the Facebook login.
        if (FacebookAndPlayFabInfo.isLoggedOnPlayFab)
        {
            FB.ShareLink(new System.Uri(linkGame), gameTitle, message, new System.Uri(gamePicture));
        }
        else
        {
            Debug.Log("Can not share with Facebook without login.");
        }
    }
    #endregion

    #region Botões de mudança de Ranking

    /// <summary>
    /// Switches to the global board, schedules a reload and disables the button of the ranking that
    /// is now selected.
    /// </summary>
    public void RankingGeral()
    {
        friends = false;
        RefreshRankinh();
        bntRankingFriends.interactable = true;
        bntRankingGeral.interactable = false;

        
    }

    public void RankingFriends()
    {
        // Same as RankingGeral but for the friends board, with the button states reversed.
        friends = true;
        RefreshRankinh();
        bntRankingFriends.interactable = false;
        bntRankingGeral.interactable = true;
    }
    #endregion
}
