/*
 * Frames byte messages with a length prefix and converts structs to bytes and back. GetSendMes
 * puts a four-byte length in front, and that length counts its own four bytes. GetReMes splits a
 * buffer of such frames back into their payloads. StructToBytes and BytesToStruct copy through
 * unmanaged memory using the marshalled layout.
 */
using UnityEngine;
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;

public class ZPackage : MonoBehaviour {

	/// <summary>
	/// Pack = 1 and the fixed sizes give a layout of 4 + 256 + 24 = 284 bytes.
	/// </summary>
	[StructLayout (LayoutKind.Sequential , CharSet = CharSet.Ansi ,Pack = 1)]
	private struct  TryStruct
	{
		public int tInt;
		[MarshalAs (UnmanagedType.ByValTStr , SizeConst = 256)]
		public  string str;
		[MarshalAs (UnmanagedType.ByValArray , SizeConst = 6)]
		public int[] tIntL;
	};
	/// <summary>
	/// 从数据包内获取数据
	/// </summary>
	/// <returns>The re mes.</returns>
	/// <param name="ReMes">Re mes.</param>
	public static List<byte[]> GetReMes(byte[] ReMes){
		List<byte[]> returnBytes = new List<byte[]> ();
		int lenght=1;
		// Stops on a length that is zero, below four or too large, or when fewer than four bytes
		// remain after a frame. For example, a 10-byte frame followed by 3 bytes yields one 6-byte
		// payload.
		while (lenght>0&&ReMes.Length>=4) {
			
			byte[] lenMes=new byte[4];
			System.Array.Copy(ReMes,0,lenMes,0,4);
			
			lenght=System.BitConverter.ToInt32(lenMes,0);
			if(lenght==0){
				break;
			}
			if(lenght<4||lenght>ReMes.Length){
				break;
			}
			byte[] reData=new byte[lenght-4];
			System.Array.Copy(ReMes,4,reData,0,reData.Length);
			
			returnBytes.Add(reData);
			//开始下一条数据
			
			byte[] newByte=new byte[ReMes.Length-lenght];
			
			if(newByte.Length>=4){
				System.Array.Copy(ReMes,lenght,newByte,0,newByte.Length);
				
			}else{
				break;			
			}
			ReMes=newByte;
		}
		return returnBytes;
	}
	/// <summary>
	/// 将数据加长 加个标志	长度
	/// </summary>
	/// <returns>The send mes.</returns>
	/// <param name="SendMes">Send mes.</param>
	public static byte[] GetSendMes(byte[] SendMes){
		byte[] newBytes = new byte[SendMes.Length + 4];
		// The prefix holds 4 plus the payload length, so a 6-byte message becomes 10 bytes and
		// starts with 10 in the machine's byte order.
		byte[] MesLenght = System.BitConverter.GetBytes (SendMes.Length+4);
		System.Array.Copy(MesLenght,0,newBytes,0,4);
		System.Array.Copy(SendMes,0,newBytes,4,SendMes.Length);
		return newBytes;
	}//SendMes.Length + 4 总长度
	 
	public static byte[] StructToBytes(object structObj)
	{
		int size = Marshal.SizeOf(structObj);
		byte[] bytes = new byte[size];
		IntPtr structPtr = Marshal.AllocHGlobal(size);
		Marshal.StructureToPtr(structObj, structPtr, false);
		Marshal.Copy(structPtr, bytes, 0, size);
		Marshal.FreeHGlobal(structPtr);
		return bytes;
	}
	
	public static object BytesToStruct(byte[] Bytes,System.Type type)
	{
		int size = Marshal.SizeOf (type);
		// Returns null when too few bytes are given, and any bytes past the struct size are
		// ignored.
		if (size > Bytes.Length) {
			return null;		
		}
		IntPtr structPtr = Marshal.AllocHGlobal (size);
		Marshal.Copy (Bytes, 0, structPtr, size);
		object obj = Marshal.PtrToStructure (structPtr, type);
		Marshal.FreeHGlobal (structPtr);
		return obj;
	}
	}
