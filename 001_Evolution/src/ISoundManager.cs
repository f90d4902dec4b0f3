// Token: 0x0200006F RID: 111
public interface ISoundManager
{
	// Token: 0x06000411 RID: 1041
	void StopAll();

	// Token: 0x06000412 RID: 1042
	void SetMusicVolume(float vol);

	// Token: 0x06000413 RID: 1043
	float GetMusicVolume();

	// Token: 0x06000414 RID: 1044
	void PlayMusic(string musicName);
}
