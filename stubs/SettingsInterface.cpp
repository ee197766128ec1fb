// Stand-in for the maker's native settings library (SettingsInterface.dll), which can't be had
// here. It holds only the exports that src/Settings/CtxSettings.cs calls and keeps the values in
// memory, per storage, category, path, name and type. Status codes follow
// CtxSettingsConst.StatusTypes; paths are backslash-separated.
#include <iterator>
#include <map>
#include <set>
#include <string>
#include <tuple>

namespace {
enum Status { SUCCESS = 0, INVALID_ARGUMENT = 5, NOT_FOUND = 7 };
enum Type { BOOLEAN, NUMERIC, STRING };
const unsigned GPO = 2;  // CtxSettingsConst.StorageType.GPO

typedef std::u16string Str;
typedef std::tuple<unsigned, unsigned, Str, Str, int> Key;  // storage, category, path, name, type
struct Value {
  int number;
  Str text;
};

std::map<Key, Value> values;
Str storagePath = u"Settings";

Str str(const char16_t* s) { return s ? Str(s) : Str(); }

// True when path is root itself or lies below it.
bool under(const Str& path, const Str& root) {
  return root.empty() || path == root ||
         (path.size() > root.size() && path.compare(0, root.size(), root) == 0 && path[root.size()] == u'\\');
}

// A read names no storage: the GPO storage's value comes first, else another storage's.
const Value* find(unsigned category, const Str& path, const Str& name, int type) {
  auto gpo = values.find(Key(GPO, category, path, name, type));
  if (gpo != values.end()) return &gpo->second;
  for (const auto& entry : values) {
    if (Key(std::get<0>(entry.first), category, path, name, type) == entry.first) return &entry.second;
  }
  return nullptr;
}

int set(unsigned storage, unsigned category, const char16_t* path, const char16_t* name, int type, Value value) {
  values[Key(storage, category, str(path), str(name), type)] = value;
  return SUCCESS;
}

int copyOut(const Str& s, char16_t* buffer, int length) {
  if (!buffer || length <= (int)s.size()) return INVALID_ARGUMENT;
  s.copy(buffer, s.size());
  buffer[s.size()] = 0;
  return SUCCESS;
}

template <typename Match>
int removeIf(Match match) {
  for (auto it = values.begin(); it != values.end();) {
    if (match(it->first)) it = values.erase(it);
    else ++it;
  }
  return SUCCESS;
}

// The distinct names one level below path among the category's values, sorted.
std::set<Str> subPaths(unsigned category, const Str& path) {
  std::set<Str> names;
  for (const auto& entry : values) {
    const Str& stored = std::get<2>(entry.first);
    if (std::get<1>(entry.first) != category || stored.size() <= path.size() || !under(stored, path)) continue;
    Str rest = path.empty() ? stored : stored.substr(path.size() + 1);
    names.insert(rest.substr(0, rest.find(u'\\')));
  }
  return names;
}
}  // namespace

extern "C" {
int CtxSetStoragePath(const char16_t* path) {
  if (path && *path) storagePath = path;
  return SUCCESS;
}

int CtxGetBoolean(unsigned category, const char16_t* path, const char16_t* name, int* value) {
  const Value* found = find(category, str(path), str(name), BOOLEAN);
  if (!found) return NOT_FOUND;
  *value = found->number;
  return SUCCESS;
}

int CtxSetBoolean(unsigned storage, unsigned category, const char16_t* path, const char16_t* name, int value) {
  return set(storage, category, path, name, BOOLEAN, Value{value != 0, Str()});
}

int CtxRemoveBoolean(unsigned storage, unsigned category, const char16_t* path, const char16_t* name) {
  return values.erase(Key(storage, category, str(path), str(name), BOOLEAN)) ? SUCCESS : NOT_FOUND;
}

int CtxRemoveBlocks(unsigned storage, const char16_t* url) {
  Str root = str(url);
  return removeIf([&](const Key& key) { return std::get<0>(key) == storage && under(std::get<2>(key), root); });
}

int CtxGetSubPathCount(unsigned category, const char16_t* path, int* count) {
  *count = (int)subPaths(category, str(path)).size();
  return SUCCESS;
}

int CtxGetSubPath(unsigned category, const char16_t* path, int index, char16_t* buffer, int length) {
  std::set<Str> names = subPaths(category, str(path));
  if (index < 0 || index >= (int)names.size()) return INVALID_ARGUMENT;
  return copyOut(*std::next(names.begin(), index), buffer, length);
}

int CtxGetString(unsigned category, const char16_t* path, const char16_t* name, char16_t* buffer, int length) {
  const Value* found = find(category, str(path), str(name), STRING);
  return found ? copyOut(found->text, buffer, length) : NOT_FOUND;
}

int CtxSetString(unsigned storage, unsigned category, const char16_t* path, const char16_t* name, const char16_t* value) {
  return set(storage, category, path, name, STRING, Value{0, str(value)});
}

int CtxSetNumeric(unsigned storage, unsigned category, const char16_t* path, const char16_t* name, int value) {
  return set(storage, category, path, name, NUMERIC, Value{value, Str()});
}

int CtxResetStorage(unsigned storage) {
  return removeIf([&](const Key& key) { return std::get<0>(key) == storage; });
}

int CtxGetPathMapping(unsigned storage, unsigned category, char16_t* buffer, int length) {
  std::string numbers = "\\" + std::to_string(storage) + "\\" + std::to_string(category);
  return copyOut(storagePath + Str(numbers.begin(), numbers.end()), buffer, length);
}

// False where the GPO storage holds a value under the category and path.
int CtxGetPermission(unsigned category, const char16_t* path, int* value) {
  *value = 1;
  for (const auto& entry : values) {
    if (std::get<0>(entry.first) == GPO && std::get<1>(entry.first) == category && under(std::get<2>(entry.first), str(path))) *value = 0;
  }
  return SUCCESS;
}
}
