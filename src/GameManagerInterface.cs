/*
 * Talks to a game server over HTTP: each request coroutine puts its fields in a Hashtable,
 * serializes it to JSON with LitJson, and POSTs the UTF-8 bytes to Server plus a function name.
 * After the WWW finishes, the reply text goes to a matching Ret parser. Each parser uses getRMD to
 * split the reply into a return code, a message and data. It then copies results into the static
 * fields session, good_id, ret and rmd, which every instance shares. Once the request finishes, a
 * caller-supplied GameObject is sent the named message so it can read those statics.
 */
using System;
using System.Collections;
using System.Text;
using UnityEngine;
using System.Security.Cryptography;
using LitJson;
using System.Collections.Generic;

public class GameManagerInterface
{
	public const string Server = "https://game.example:8080/games3/api?func=";
    public static string session = null;
    public static string good_id=null;

    public static ArrayList usersArray = new ArrayList();
    public static ArrayList rankUsersArray = new ArrayList();
    /// <summary>
    /// Return code of the last reply: 0 means success, and -1 means no reply has been handled yet
    /// or the reply could not be processed.
    /// </summary>
    public static int ret = -1;
    public static RMD rmd = null;

    private void Reset()
    {
        good_id = null;
        usersArray = new ArrayList();
        rankUsersArray = new ArrayList();
        ret = -1;
    }

    private void Reset2()
    {
        good_id = null;
        usersArray = new ArrayList();
        rankUsersArray = new ArrayList();
        ret = -1;
    }

    public IEnumerator loginByDevNo(int gid, string devn, int init, int himg, string name, GameObject go, string method)
    {
        Debug.Log("devn:" + devn);
        // The previous result is cleared first, so a transport error leaves ret at -1 rather than
        // a stale code from an earlier call.
        Reset2();
        Hashtable ht = new Hashtable();
        ht.Add("gid", string.Empty + gid);
        ht.Add("devn", devn);
        ht.Add("jdtm", "2014-10-20 10:30:30");
        ht.Add("init", string.Empty + init);
        ht.Add("himg", string.Empty + himg);
        ht.Add("name", name);
        ht.Add("data", U3dCallAndroid.data);

        string wwwStr = JsonMapper.ToJson(ht);

        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(wwwStr);
        // Passing a body makes WWW send a POST; the function name is appended to Server, whose
        // query string ends in func=.
        WWW www = new WWW(Server + "loginByDevNo", bytes);
        yield return www;
        if (www.error != null)
        {
            Debug.Log(www.error);
        }
        else
        {
            loginByDevNoRet(www.text);
        }

        // The message is sent whether the request succeeded or failed, so the receiver has to
        // check ret to learn the outcome.
        if (go != null && method != null)
        {
            go.SendMessage(method);
        }
    }

    void loginByDevNoRet(string postRet)
    {
        try
        {
            rmd = getRMD(postRet);
            Debug.Log(rmd.rc);
            Debug.Log(rmd.msg);
            Debug.Log(rmd.data);
            ret = rmd.rc;
            if (rmd.rc == 0)
            {
                JsonData jd = rmd.data;

                // ret is already 0 at this point, but an unparsable himg or data value makes
                // int.Parse or bool.Parse throw, and the catch then sets ret back to -1.
                session = jd["sesn"].ToString();

                    PlayerRManager.player.setPid(jd["id"].ToString());
                    PlayerRManager.player.setName(jd["name"].ToString());
                    PlayerRManager.player.setHead(int.Parse(jd["himg"].ToString()) );
                    PlayerRManager.player.data = bool.Parse( jd["data"].ToString() );
                    PlayerRManager.player.setData(PlayerRManager.player.data);

                    Debug.Log("PlayerRManager.player.data:" + PlayerRManager.player.data);

                Debug.Log("session:"+session);
            }
        }
        catch (Exception ex)
        {
            ret = -1;
        }
    }


    public IEnumerator exchangeGood(string code,long gid, GameObject go, string method)
    {
        Reset();
        Hashtable ht = new Hashtable();
        ht.Add("code", code);
        ht.Add("gid", string.Empty + gid);

        string wwwStr = JsonMapper.ToJson(ht);

        byte[] bytes = System.Text.Encoding.UTF8.GetBytes(wwwStr);
        WWW www = new WWW(Server + "exchangeGood_NS", bytes);
        yield return www;
        if (www.error != null)
        {
            Debug.Log(www.error);
            // Transport errors are also shown to the player; ret stays at -1 from Reset.
            ShowMessage.msg.showMsg(www.error);
        }
        else
        {
            exchangeGoodRet(www.text);
        }

            go.SendMessage(method);
        
    }

    void exchangeGoodRet(string postRet)
    {
        try
        {
            rmd = getRMD(postRet);
            Debug.Log(rmd.rc);
            Debug.Log(rmd.msg);
            Debug.Log(rmd.data);
            ret = rmd.rc;
            if (rmd.rc == 0)
            {
                JsonData jd = rmd.data;
                // good_id is only filled when rc is 0; otherwise it stays null from Reset.
                good_id = jd["good_id"].ToString();
                Debug.Log("good_id:"+good_id);
            }
        }
        catch (Exception ex)
        {
            ret = -1;
        }
    }

    RMD getRMD(string postRet) 
    {
        // The shared rmd field is replaced as well. If parsing throws partway, the partly filled
        // RMD is still returned: fields set before the failure keep their values and the rest keep
        // RMD's defaults.
        rmd = new RMD();
        try 
        {
            JsonData jd = JsonMapper.ToObject(postRet);
            rmd.setRc(int.Parse((jd["rc"]).ToString()));
            rmd.setMsg((jd["msg"]).ToString());
            rmd.setData((jd["data"]));

            return rmd;
        }
        catch (Exception ex)
        {
            return rmd;
        }
    }
}
