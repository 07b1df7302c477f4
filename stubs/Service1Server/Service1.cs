// Stand-in for the Service1 SOAP web service: the web methods SyvaLin, ImportDiscovery and the
// spot picker stand-in call, with their rules read from the callers, over Service1Data.
using System.Data;
using System.ServiceModel;
using System.Xml.Serialization;

[ServiceContract(Namespace = "http://tempuri.org/")]
public interface IService1
{
    [OperationContract] int Verify(string username, string password);
    [OperationContract] [return: XmlElement("get_user_infoResult")]
    DataSet get_user_info(string username, string password, string user);
    [OperationContract] [return: XmlElement("GET_Mediasets_for_Medium2Result")]
    DataSet GET_Mediasets_for_Medium2(string username, string password, int medium_id, int include_all);
    [OperationContract] [return: XmlElement("NR_CM_Get_Account_List2_V001Result")]
    DataSet NR_CM_Get_Account_List2_V001(string username, string password, int mediaset_id, int network_radio);
    [OperationContract] [return: XmlElement("FFW_CM_Get_Account_ListResult")]
    DataSet FFW_CM_Get_Account_List(string username, string password, int mediaset_id);
    [OperationContract]
    bool NR_CM_AccountLocking(string username, string password, int new_title_id, int old_title_id, out int account_locked, out int cm_user_id);
    [OperationContract] [return: XmlElement("NR_CM_Get_Creative_For_Account3Result")]
    DataSet NR_CM_Get_Creative_For_Account3(string username, string password, int title_id, int mediaset_id, int creative_to_process);
    [OperationContract] [return: XmlElement("FFW_CM_Get_Creative_For_AccountResult")]
    DataSet FFW_CM_Get_Creative_For_Account(string username, string password, int title_id, int mediaset_id);
    [OperationContract] byte[] NR_Get_Audio_From_Fingerprints(string username, string password, int aircheck_id);
    [OperationContract] int GetFirstAdminValueAsInt(string username, string password, string name, int default_value);
    [OperationContract] [return: XmlElement("NR_Get_Account_Phrases_To_VerifyResult")]
    DataSet NR_Get_Account_Phrases_To_Verify(string username, string password, int segment_type);
    [OperationContract] [return: XmlElement("NR_Get_Creative_To_Verify2Result")]
    DataSet NR_Get_Creative_To_Verify2(string username, string password, int title_id, int creative_phrase_id, int segment_type, int medium_id);
    [OperationContract] [return: XmlElement("NR_Get_Untitled_Network_ISCIs2Result")]
    DataSet NR_Get_Untitled_Network_ISCIs2(string username, string password, int language, int medium_id);
    [OperationContract] int NR_Lock_Suspect(string username, string password, int aircheck_id, int net_adv_id);
    [OperationContract] void NR_Upd_Network_Advertisers_Beta(string username, string password, int net_adv_id, int title_id, int aircheck_id);
    [OperationContract] void NR_Set_Fingerprint_Language(string username, string password, int aircheck_id, int language);
    [OperationContract] [return: XmlElement("Get_Spot_TitlesResult")]
    DataSet Get_Spot_Titles(string username, string password);
}

public class Service1 : IService1
{
    private readonly Service1Data data;

    public Service1(Service1Data inData)
    {
        data = inData;
    }

    /// <summary>The user's id for good credentials, -1 for a disabled user, else 0.</summary>
    public int Verify(string username, string password)
    {
        DataRow user = data.Rows("users").FirstOrDefault(r => (string)r["username"] == username && (string)r["password"] == password);
        return user == null ? 0 : (bool)user["disabled"] ? -1 : (int)user["user_id"];
    }

    /// <summary>Runs a query for a signed-in user only; anyone else gets an empty DataSet.</summary>
    private DataSet Query(string username, string password, Action<DataSet> fill)
    {
        DataSet ds = new DataSet("Service1");
        if (Verify(username, password) > 0)
            fill(ds);
        return ds;
    }

    private static DataTable AddTable(DataSet ds, string header)
    {
        return Service1Data.AddColumns(ds.Tables.Add(), header);
    }

    private DataRow Title(int titleID) => data.Rows("titles").FirstOrDefault(r => (int)r["title_id"] == titleID);

    public DataSet get_user_info(string username, string password, string user)
    {
        const string flags = "EnableProgrammingTitleCreation:bool|EnableSpotTitleCreation:bool|EnableCleanupTitles:bool|EnableVerifyMusic:bool|EnableVerifySpots:bool|EnableVerifyJunk:bool|EnableVerifyVerifier:bool";
        return Query(username, password, ds =>
        {
            DataTable t = AddTable(ds, flags);
            foreach (DataRow r in data.Rows("users").Where(r => (string)r["username"] == user))
                t.Rows.Add(t.Columns.Cast<DataColumn>().Select(c => r[c.ColumnName]).ToArray());
        });
    }

    public DataSet GET_Mediasets_for_Medium2(string username, string password, int medium_id, int include_all)
    {
        return Query(username, password, ds =>
        {
            DataTable t = AddTable(ds, "mediaset_id:int|description");
            foreach (DataRow r in data.Rows("mediasets").Where(r => (int)r["medium_id"] == medium_id))
                t.Rows.Add(r["mediaset_id"], r["description"]);
        });
    }

    /// <summary>
    /// The accounts with creative of one mode (NR network radio, CTP creative to process, FFW first
    /// five words) in a media set. Net_Adv_Id is the account's network advertiser, 0 while none is
    /// titled with it.
    /// </summary>
    private DataSet AccountList(string username, string password, int mediasetID, string mode)
    {
        return Query(username, password, ds =>
        {
            DataTable t = AddTable(ds, "Title_Id:int|Account|Parent|Class|Net_Adv_Id:int");
            foreach (int titleID in data.Rows("creative").Where(r => (int)r["mediaset_id"] == mediasetID && (string)r["mode"] == mode)
                .Select(r => (int)r["title_id"]).Distinct().OrderBy(id => id))
            {
                DataRow title = Title(titleID);
                int netAdvID = data.Rows("net_advertisers").Where(r => (int)r["title_id"] == titleID).Select(r => (int)r["net_adv_id"]).FirstOrDefault();
                t.Rows.Add(titleID, title["name"], title["parent"], title["class"], netAdvID);
            }
        });
    }

    public DataSet NR_CM_Get_Account_List2_V001(string username, string password, int mediaset_id, int network_radio)
    {
        return AccountList(username, password, mediaset_id, network_radio != 0 ? "NR" : "CTP");
    }

    public DataSet FFW_CM_Get_Account_List(string username, string password, int mediaset_id)
    {
        return AccountList(username, password, mediaset_id, "FFW");
    }

    /// <summary>
    /// Releases the caller's lock on the old title, then locks the new one unless another user
    /// holds it. A new title of 0 is a release and counts as locked. cm_user_id is the caller's
    /// id; false for a caller that is not signed in.
    /// </summary>
    public bool NR_CM_AccountLocking(string username, string password, int new_title_id, int old_title_id, out int account_locked, out int cm_user_id)
    {
        int user = Verify(username, password);
        account_locked = 0;
        cm_user_id = 0;
        if (user <= 0)
            return false;

        cm_user_id = user;
        int holder;
        if (data.AccountLocks.TryGetValue(old_title_id, out holder) && holder == user)
            data.AccountLocks.Remove(old_title_id);
        if (new_title_id == 0 || !data.AccountLocks.TryGetValue(new_title_id, out holder) || holder == user)
        {
            if (new_title_id != 0)
                data.AccountLocks[new_title_id] = user;
            account_locked = 1;
        }
        return true;
    }

    /// <summary>
    /// Table 0: the account's phrases, with a row 0 for creative not yet given one. Table 1: the
    /// account's creative of one mode in the media set, every column read-only.
    /// </summary>
    private DataSet Creative(string username, string password, int titleID, int mediasetID, string mode)
    {
        return Query(username, password, ds =>
        {
            DataTable phrases = AddTable(ds, "creative_phrase_id:int|creative_phrase");
            phrases.Rows.Add(0, "");
            foreach (DataRow r in data.Rows("phrases").Where(r => (int)r["title_id"] == titleID))
                phrases.Rows.Add(r["creative_phrase_id"], r["creative_phrase"]);

            DataTable t = AddTable(ds, "aircheck_id:int|mmCreativePhrase|Creative_Phrase_id:int|fingerprint_compare_score:int|changeAll:bool|field_recorder|station_id:int|start_time:date|duration:int");
            foreach (DataRow r in data.Rows("creative").Where(r => (int)r["title_id"] == titleID && (int)r["mediaset_id"] == mediasetID && (string)r["mode"] == mode))
            {
                string phrase = phrases.Rows.Cast<DataRow>().Where(p => p[0].Equals(r["Creative_Phrase_id"])).Select(p => (string)p[1]).First();
                t.Rows.Add(r["aircheck_id"], phrase, r["Creative_Phrase_id"], r["fingerprint_compare_score"], r["changeAll"],
                    r["field_recorder"], r["station_id"], r["start_time"], r["duration"]);
            }
            foreach (DataColumn c in t.Columns)
                c.ReadOnly = true;
        });
    }

    public DataSet NR_CM_Get_Creative_For_Account3(string username, string password, int title_id, int mediaset_id, int creative_to_process)
    {
        return Creative(username, password, title_id, mediaset_id, creative_to_process != 0 ? "CTP" : "NR");
    }

    public DataSet FFW_CM_Get_Creative_For_Account(string username, string password, int title_id, int mediaset_id)
    {
        return Creative(username, password, title_id, mediaset_id, "FFW");
    }

    /// <summary>
    /// The audio of a creative row or an untitled spot: a WAV (8 kHz, 8 bit, mono) tone of its
    /// length. Null for an unknown id or a caller that is not signed in.
    /// </summary>
    public byte[] NR_Get_Audio_From_Fingerprints(string username, string password, int aircheck_id)
    {
        DataRow row = data.Rows("creative").Concat(data.Rows("spots")).FirstOrDefault(r => (int)r["aircheck_id"] == aircheck_id);
        if (row == null || Verify(username, password) <= 0)
            return null;

        int samples = 8000 * (int)row["duration"];
        MemoryStream wav = new MemoryStream();
        BinaryWriter w = new BinaryWriter(wav);
        w.Write("RIFF".ToCharArray()); w.Write(36 + samples); w.Write("WAVEfmt ".ToCharArray());
        w.Write(16); w.Write((short)1); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
        w.Write("data".ToCharArray()); w.Write(samples);
        for (int i = 0; i < samples; i++)
            w.Write((byte)(128 + 40 * Math.Sin(2 * Math.PI * (300 + aircheck_id % 7 * 50) * i / 8000)));
        return wav.ToArray();
    }

    public int GetFirstAdminValueAsInt(string username, string password, string name, int default_value)
    {
        DataRow row = data.Rows("admin").FirstOrDefault(r => (string)r["name"] == name);
        return row == null || Verify(username, password) <= 0 ? default_value : (int)row["value"];
    }

    public DataSet NR_Get_Account_Phrases_To_Verify(string username, string password, int segment_type)
    {
        return Query(username, password, ds =>
        {
            DataTable t = AddTable(ds, "Title_Id:int|accountname|parentname|classname|creative_phrase_id:int|creative_phrase");
            foreach (DataRow r in data.Rows("phrases").Where(r => (bool)r["to_verify"]).OrderBy(r => (int)r["title_id"]))
            {
                DataRow title = Title((int)r["title_id"]);
                t.Rows.Add(r["title_id"], title["name"], title["parent"], title["class"], r["creative_phrase_id"], r["creative_phrase"]);
            }
        });
    }

    /// <summary>The creative of an account's phrase in the media sets of one medium.</summary>
    public DataSet NR_Get_Creative_To_Verify2(string username, string password, int title_id, int creative_phrase_id, int segment_type, int medium_id)
    {
        return Query(username, password, ds =>
        {
            DataTable t = AddTable(ds, "aircheck_id:int|start_time:date|duration:int|fingerprint_compare_score:int");
            var mediasets = data.Rows("mediasets").Where(r => (int)r["medium_id"] == medium_id).Select(r => (int)r["mediaset_id"]).ToList();
            foreach (DataRow r in data.Rows("creative").Where(r => (int)r["title_id"] == title_id
                && (int)r["Creative_Phrase_id"] == creative_phrase_id && mediasets.Contains((int)r["mediaset_id"])))
                t.Rows.Add(r["aircheck_id"], r["start_time"], r["duration"], r["fingerprint_compare_score"]);
        });
    }

    private DataRow NetAdvertiser(int netAdvID) => data.Rows("net_advertisers").First(r => (int)r["net_adv_id"] == netAdvID);

    /// <summary>The spots of one language and medium whose network advertiser has no title yet.</summary>
    public DataSet NR_Get_Untitled_Network_ISCIs2(string username, string password, int language, int medium_id)
    {
        return Query(username, password, ds =>
        {
            DataTable t = AddTable(ds, "aircheck_id:int|Net_Adv_Id:int|Net_Advertiser_Name");
            foreach (DataRow r in data.Rows("spots").Where(r => (int)r["language"] == language && (int)r["medium_id"] == medium_id))
            {
                DataRow netAdvertiser = NetAdvertiser((int)r["net_adv_id"]);
                if ((int)netAdvertiser["title_id"] == 0)
                    t.Rows.Add(r["aircheck_id"], r["net_adv_id"], netAdvertiser["name"]);
            }
        });
    }

    /// <summary>
    /// Locks a spot for the caller in place of the one the caller held and answers its network
    /// advertiser's title (0 while untitled); -1 when another user holds it or the caller is not
    /// signed in.
    /// </summary>
    public int NR_Lock_Suspect(string username, string password, int aircheck_id, int net_adv_id)
    {
        int user = Verify(username, password);
        int holder;
        if (user <= 0 || (data.SuspectLocks.TryGetValue(aircheck_id, out holder) && holder != user))
            return -1;

        foreach (int held in data.SuspectLocks.Where(l => l.Value == user).Select(l => l.Key).ToList())
            data.SuspectLocks.Remove(held);
        data.SuspectLocks[aircheck_id] = user;
        return (int)NetAdvertiser(net_adv_id)["title_id"];
    }

    /// <summary>Titles the network advertiser and releases the caller's lock on the spot.</summary>
    public void NR_Upd_Network_Advertisers_Beta(string username, string password, int net_adv_id, int title_id, int aircheck_id)
    {
        int user = Verify(username, password);
        if (user > 0)
        {
            NetAdvertiser(net_adv_id)["title_id"] = title_id;
            if (data.SuspectLocks.TryGetValue(aircheck_id, out int holder) && holder == user)
                data.SuspectLocks.Remove(aircheck_id);
        }
    }

    public void NR_Set_Fingerprint_Language(string username, string password, int aircheck_id, int language)
    {
        if (Verify(username, password) > 0)
            data.Rows("spots").First(r => (int)r["aircheck_id"] == aircheck_id)["language"] = language;
    }

    /// <summary>The titles the spot picker lists.</summary>
    public DataSet Get_Spot_Titles(string username, string password)
    {
        return Query(username, password, ds =>
        {
            DataTable t = AddTable(ds, "title_id:int|name|parent|class");
            foreach (DataRow r in data.Rows("titles"))
                t.Rows.Add(r.ItemArray);
        });
    }
}
