using UnityEngine;
using System.IO;

/// <summary>
/// Polls PlayerPrefs every frame for a pending purchase and turns a matching product ID into
/// persistent unlock keys and files.
/// </summary>
public class InAppScript : MonoBehaviour 
{
	/// <summary>
	/// Starts at 0 for every new instance, so the "success" value saved below counts unlocks made
	/// by this instance only.
	/// </summary>
	int success=0;
	void Start()
	{
		string m_Base64EncodedPublicKey = "YOUR_GOOGLE_PLAY_PUBLIC_KEY";
        GoogleIAB.init (m_Base64EncodedPublicKey);	
	}
	
	string PurchaseId;
	
	void Update()
	{
		// When no "productId" key exists, both calls return false and nothing is changed.
		if(!(CheckResponse()))
		{			
			CheckResponse();
		}
	}
	
	bool CheckResponse()
	{
		// Any stored "productId" returns true, but only the one ID matched in SetPurchaseID is
		// deleted. Any other value stays and is read again on every frame.
		if(PlayerPrefs.HasKey("productId"))
		{

				PurchaseId = PlayerPrefs.GetString("productId");
				if(SetPurchaseID())
				{
					
					// The key is removed before unlocking so the same purchase is not handled
					// again on the next frame.
					PlayerPrefs.DeleteKey("productId");
					
					unlockID(PurchaseId);
					Debug.Log("hello..."+PurchaseId);
				
				}
				return true;
		}
		else
		return false;
			
			
	}
	
	bool SetPurchaseID()
	{
		// On a match this writes "productId11" as a one-shot marker. unlockID reads that marker
		// and then deletes it.
		if(PurchaseId.Equals("com.selrazo.mobilelighterfullpack"))
		{
			PlayerPrefs.SetString("productId11",PurchaseId);
			return true;
		}
		return false;
		
		
	}
	
	
	
	void unlockID(string pID)
	{
		// Once "productId1" is written, this block is skipped for as long as PlayerPrefs keeps
		// that key. A second matching purchase therefore changes nothing.
		if(PlayerPrefs.HasKey("productId11") && !(PlayerPrefs.HasKey("productId1")))
		{
			success=success+1;
			PlayerPrefs.SetInt("success",success);
			PlayerPrefs.SetString("productId1","RemoveAds");
			PlayerPrefs.SetString("productId0","RemoveAds");
			PlayerPrefs.DeleteKey("productId11");
			
			// Slot 1 is ID1.txt, which will hold the text "productId1".
			savestate("productId1",1);	
			
			
		}

	}
	
	void savestate(string ID,int sv)
	{
		
		// The same record goes to both the persistent and the cache directory. Each call checks
		// the path separately.
		writeFile(Application.persistentDataPath, ID,sv);
		writeFile(Application.temporaryCachePath, ID,sv);
	}
	
	/// <summary>
	/// Writes output as one line to dirPath/ID{save}.txt for save 0 to 12. Any other save value
	/// writes no file but still returns "done". A null or empty dirPath returns "path empty".
	/// </summary>
	string writeFile(string dirPath, string output,int save)
	{
            string status = string.Empty;
 
            // Has a file path been specified?
            if ((dirPath != null) && (dirPath.Length > 0))
            {
 
				// File.CreateText creates or overwrites the file. The explicit delete in slots 0
				// and 10 to 12 therefore leaves the result the same.
				if(save==0)
                {
                    // Already exists? Then delete it first
                    if (File.Exists(dirPath + "/ID0.txt"))
                    {
                        File.Delete(dirPath + "/ID0.txt");
                    }
 
                    // Create, open, and write to file
                    StreamWriter myFile = File.CreateText(dirPath + "/ID0.txt");
                    myFile.WriteLine(output);
                    myFile.Close();
                }
				else if(save==1)
				{
					// Create, open, and write to file
                    StreamWriter myFile = File.CreateText(dirPath + "/ID1.txt");
                    myFile.WriteLine(output);
                    myFile.Close();
				}
				else if(save==2)
				{
					// Create, open, and write to file
                    StreamWriter myFile = File.CreateText(dirPath + "/ID2.txt");
                    myFile.WriteLine(output);
                    myFile.Close();
				}
				else if(save==3)
				{
					// Create, open, and write to file
                    StreamWriter myFile = File.CreateText(dirPath + "/ID3.txt");
                    myFile.WriteLine(output);
                    myFile.Close();
				}
				else if(save==4)
				{
					// Create, open, and write to file
                    StreamWriter myFile = File.CreateText(dirPath + "/ID4.txt");
                    myFile.WriteLine(output);
                    myFile.Close();
				}
				else if(save==5)
				{
					// Create, open, and write to file
                    StreamWriter myFile = File.CreateText(dirPath + "/ID5.txt");
                    myFile.WriteLine(output);
                    myFile.Close();
				}
				else if(save==6)
				{
					// Create, open, and write to file
                    StreamWriter myFile = File.CreateText(dirPath + "/ID6.txt");
                    myFile.WriteLine(output);
                    myFile.Close();
				}
				else if(save==7)
				{
					// Create, open, and write to file
                    StreamWriter myFile = File.CreateText(dirPath + "/ID7.txt");
                    myFile.WriteLine(output);
                    myFile.Close();
				}
				else if(save==8)
				{
					// Create, open, and write to file
                    StreamWriter myFile = File.CreateText(dirPath + "/ID8.txt");
                    myFile.WriteLine(output);
                    myFile.Close();
				}
				else if(save==9)
				{
					// Create, open, and write to file
                    StreamWriter myFile = File.CreateText(dirPath + "/ID9.txt");
                    myFile.WriteLine(output);
                    myFile.Close();
				}
				else if(save==10)
				{
					
					if (File.Exists(dirPath + "/ID10.txt"))
                    {
                        File.Delete(dirPath + "/ID10.txt");
                    }
					// Create, open, and write to file
                    StreamWriter myFile = File.CreateText(dirPath + "/ID10.txt");
                    myFile.WriteLine(output);
                    myFile.Close();
				}
				else if(save==11)
				{
					
					if (File.Exists(dirPath + "/ID11.txt"))
                    {
                        File.Delete(dirPath + "/ID11.txt");
                    }
					// Create, open, and write to file
                    StreamWriter myFile = File.CreateText(dirPath + "/ID11.txt");
                    myFile.WriteLine(output);
                    myFile.Close();
				}
				else if(save==12)
				{
					
					if (File.Exists(dirPath + "/ID12.txt"))
                    {
                        File.Delete(dirPath + "/ID12.txt");
                    }
					// Create, open, and write to file
                    StreamWriter myFile = File.CreateText(dirPath + "/ID12.txt");
                    myFile.WriteLine(output);
                    myFile.Close();
				}
 
                // This is reached only when no IO call threw. Exceptions from File and
                // StreamWriter are not caught here.
                status = "done";
 
            }
            else
                status = "path empty";
 
            return status;
 
	}
	
	
	
	/// <summary>
	/// Returns only the first line of dirPath/ID{save}.txt. This is null if the file is empty, and
	/// empty if save is outside 0 to 12. File.OpenText throws if the file does not exist.
	/// </summary>
	string readFile(string dirPath,int save)
	{
            string status = string.Empty;
 
            // Has a file path been specified?
            if ((dirPath != null) && (dirPath.Length > 0))
            {
                 if(save==0)
                {
                	// Open the file as read-only
                	StreamReader myFile = File.OpenText(dirPath + "/ID0.txt");
 
					status = myFile.ReadLine();

                	myFile.Close();
				}
				else if(save==1)
				{
					// Open the file as read-only
                	StreamReader myFile = File.OpenText(dirPath + "/ID1.txt");
 
					status = myFile.ReadLine();

                	myFile.Close();
				}
				else if(save==2)
				{
					// Open the file as read-only
                	StreamReader myFile = File.OpenText(dirPath + "/ID2.txt");
 
					status = myFile.ReadLine();

                	myFile.Close();
				}
				else if(save==3)
				{
					// Open the file as read-only
                	StreamReader myFile = File.OpenText(dirPath + "/ID3.txt");
 
					status = myFile.ReadLine();

                	myFile.Close();
				}
				else if(save==4)
				{
					// Open the file as read-only
                	StreamReader myFile = File.OpenText(dirPath + "/ID4.txt");
 
					status = myFile.ReadLine();

                	myFile.Close();
				}
				else if(save==5)
				{
					// Open the file as read-only
                	StreamReader myFile = File.OpenText(dirPath + "/ID5.txt");
 
					status = myFile.ReadLine();

                	myFile.Close();
				}
				else if(save==6)
				{
					// Open the file as read-only
                	StreamReader myFile = File.OpenText(dirPath + "/ID6.txt");
 
					status = myFile.ReadLine();

                	myFile.Close();
				}
				else if(save==7)
				{
					// Open the file as read-only
                	StreamReader myFile = File.OpenText(dirPath + "/ID7.txt");
 
					status = myFile.ReadLine();

                	myFile.Close();
				}
				else if(save==8)
				{
					// Open the file as read-only
                	StreamReader myFile = File.OpenText(dirPath + "/ID8.txt");
 
					status = myFile.ReadLine();

                	myFile.Close();
				}
				else if(save==9)
				{
					// Open the file as read-only
                	StreamReader myFile = File.OpenText(dirPath + "/ID9.txt");
 
					status = myFile.ReadLine();

                	myFile.Close();
				}
				else if(save==10)
				{
					// Open the file as read-only
                	StreamReader myFile = File.OpenText(dirPath + "/ID10.txt");
 
					status = myFile.ReadLine();

                	myFile.Close();
				}
				else if(save==11)
				{
					// Open the file as read-only
                	StreamReader myFile = File.OpenText(dirPath + "/ID11.txt");
 
					status = myFile.ReadLine();

                	myFile.Close();
				}
				else if(save==12)
				{
					// Open the file as read-only
                	StreamReader myFile = File.OpenText(dirPath + "/ID12.txt");
 
					status = myFile.ReadLine();

                	myFile.Close();
				}
                
            }
            else
                status = "path empty";
 
            return status;
 
	}
	
	
	
	
	
	
	string deleteFile(string dirPath)
	{
            string status = string.Empty;
 
            // Has a file path been specified?
            if ((dirPath != null) && (dirPath.Length > 0))
            {
                // This works only on foo.txt, not on any ID file.
                string fileName = dirPath + "/foo.txt";
 
                // Already exists? Then delete it first
                if (File.Exists(fileName))
                {
                    File.Delete(fileName);
                    // Existence is checked again after the delete, so the result is reported as
                    // "failed" or "deleted".
                    if (File.Exists(fileName)) status = "failed";                  
                    else
                        status = "deleted";
                }
                else
                    status = "file does not exist. nothing to delete";
 
 
            }
            else
                status = "path empty";
 
            return status;
 
	}
}
