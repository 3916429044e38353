/*
 * Stand-in for Xdbmgr, the native licensing library, which can't be had here. Build it with
 *    gcc -shared -fPIC -o stubs/Xdbmgr/libXdbmgr.so stubs/Xdbmgr/Xdbmgr.c
 * GetRegistrationCode gives 8 characters computed from the product code and this machine's host
 * name. Register is the licence check, and this stand-in always refuses it.
 * Strings are UTF-16, as XdbManager passes them.
 */
#include <stdint.h>
#include <unistd.h>

#define REGISTRATION_CODE_LENGTH 8
#define INVALIDLICENSE 5

static uint32_t Hash(uint32_t hash, uint32_t character)
{
   return (hash ^ character) * 16777619u;
}

void GetRegistrationCode(const uint16_t *pProdCode, uint16_t *pRegistrationCodeOut, int iBufferSize)
{
   static const char DIGITS[] = "0123456789ABCDEF";
   char hostName[256] = "";
   uint32_t hash = 2166136261u;
   gethostname(hostName, sizeof hostName - 1);
   for (; *pProdCode; pProdCode++)
   {
      hash = Hash(hash, *pProdCode);
   }
   for (const char *c = hostName; *c; c++)
   {
      hash = Hash(hash, (unsigned char)*c);
   }
   for (int i = 0; i < REGISTRATION_CODE_LENGTH && i < iBufferSize; i++)
   {
      pRegistrationCodeOut[i] = DIGITS[(hash >> (28 - 4 * i)) & 0xF];
   }
}

int Register(const uint16_t *pProdCode, const uint16_t *pRegistrationCode)
{
   return INVALIDLICENSE;
}
