/*
 * Declares callbacks for social sharing and ad setup, each taking a state string, plus one that
 * names the callback object.
 */
using UnityEngine;

public interface ZDKListenInterface
{

	void StartSinaWeibo(string State);
	void UpdateSinaMessage(string State);
	void StartTencentWeibo(string State);
	void UpdateTencentMessage(string State);
	void StartFaceBook (string State);
	void UpdateFacebookMessage (string State);
	void SetCallBackObject (string Name);
	void setupAds(string State);
}
