/*
 * A server reply: rc (0 is success), msg and data. rc starts non-zero, so a reply that could not
 * be read is no success.
 */
using LitJson;

public class RMD {

	public int rc = -1;
	public string msg = string.Empty;
	public JsonData data;

	public void setRc (int rc) {
		this.rc = rc;
	}

	public void setMsg (string msg) {
		this.msg = msg;
	}

	public void setData (JsonData data) {
		this.data = data;
	}
}
