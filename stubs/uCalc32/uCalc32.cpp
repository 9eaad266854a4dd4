// Stand-in for the native math-expression engine that src/uCalcNameSpace/uCalc.cs imports as
// uCalc32.dll. The real engine can't be had here, so this small replacement, written from the
// program's callers, exports only the entry points that FormTest calls and does the real work:
// it tokenizes, rewrites by syntax rules, parses and evaluates what the user types. Every handle
// is a pointer to one of the objects below; strings come in as const char* and go out in a buffer
// that the object keeps until its next call.
#include <algorithm>
#include <cfenv>
#include <cmath>
#include <cstdio>
#include <cstdlib>
#include <cstring>
#include <functional>
#include <map>
#include <memory>
#include <regex>
#include <string>
#include <vector>

typedef void (*Delegate)(void*);
struct Engine;
struct Node;

enum { NUM, STR };
struct Val { int t = NUM; double n = 0; std::string s; };
static Val num(double n) { Val v; v.n = n; return v; }
static Val str(const std::string& s) { Val v; v.t = STR; v.s = s; return v; }

// Error numbers; the five floating-point ones follow the order of the exception mask bits.
enum { E_INTERNAL = 1, E_SYNTAX, E_UNDEFINED, E_MISMATCH, E_ARGS, E_INVALID, E_DIV0, E_OVERFLOW, E_UNDERFLOW,
	E_INEXACT, E_RAISED, E_COUNT };
static const char* messages[E_COUNT] = { "", "Internal error", "Syntax error", "Undefined identifier", "Type mismatch",
	"Wrong number of arguments", "Invalid operation", "Division by zero", "Overflow", "Underflow", "Precision loss",
	"Error raised by a function" };
struct Err { int num; std::string msg, sym; int loc; };
[[noreturn]] static void fail(int n, const std::string& sym, int loc) { throw Err{ n, messages[n], sym, loc }; }

static std::string lower(std::string s) { for (char& c : s) c = (char)tolower((unsigned char)c); return s; }
static std::string trim(const std::string& s) {
	size_t a = s.find_first_not_of(" \t"), b = s.find_last_not_of(" \t");
	return a == std::string::npos ? "" : s.substr(a, b - a + 1);
}
static std::string fmt(double d) {
	char b[32];
	for (int p = fabs(d) >= 1 && fabs(d) < 1e17 ? (int)log10(fabs(d)) + 1 : 1; p <= 17; p++) { snprintf(b, sizeof b, "%.*g", p, d); if (strtod(b, nullptr) == d) break; }
	return b;
}

// ---- Tokens ----
enum { T_END, T_NUM, T_STR, T_ID, T_SYM };
struct Tok { int k; std::string raw; bool sp; int pos; };
static bool is(const Tok& t, const char* s) { return (t.k == T_SYM || t.k == T_ID) && lower(t.raw) == s; }

static std::vector<Tok> tokenize(const std::string& s, int base = 0) {
	auto at = [&](size_t k) { return k < s.size() ? s[k] : '\0'; };
	std::vector<Tok> v;
	bool sp = false;
	for (size_t i = 0; i < s.size();) {
		char c = s[i];
		size_t j = i + 1;
		int k = T_SYM;
		if (isspace((unsigned char)c)) { sp = true; i++; continue; }
		if (isdigit((unsigned char)c) || (c == '.' && isdigit((unsigned char)at(j)))) {
			k = T_NUM;
			while (isdigit((unsigned char)at(j)) || at(j) == '.') j++;
			char e = at(j), e1 = at(j + 1);
			if ((e == 'e' || e == 'E') && (isdigit((unsigned char)e1) || ((e1 == '-' || e1 == '+') && isdigit((unsigned char)at(j + 2))))) {
				j += 2;
				while (isdigit((unsigned char)at(j))) j++;
			}
		} else if (c == '#' && at(j) && strchr("hHbB", at(j))) {
			k = T_NUM;
			for (j++; isxdigit((unsigned char)at(j)) || at(j) == '.'; j++) {}
		} else if (c == '"' || c == '\'') {
			k = T_STR;
			j = s.find(c, j);
			if (j == std::string::npos) fail(E_SYNTAX, s.substr(i), base + (int)i);
			j++;
		} else if (isalpha((unsigned char)c) || c == '_') {
			k = T_ID;
			while (isalnum((unsigned char)at(j)) || at(j) == '_') j++;
		} else if (s.compare(i, 3, "...") == 0) j = i + 3;
		else if (s.compare(i, 2, "==") == 0 || s.compare(i, 2, "<=") == 0 || s.compare(i, 2, ">=") == 0 || s.compare(i, 2, "<>") == 0) j = i + 2;
		v.push_back(Tok{ k, s.substr(i, j - i), sp, base + (int)i });
		sp = false;
		i = j;
	}
	v.push_back(Tok{ T_END, "", sp, base + (int)s.size() });
	return v;
}

// A literal's value, or with a base, the value of the digits that r writes in it.
static double number(const std::string& r, double base = 0) {
	if (!base && r[0] != '#') return strtod(r.c_str(), nullptr);
	size_t i = base ? 0 : 2;
	double v = 0, scale = 0;
	if (!base) base = tolower(r[1]) == 'h' ? 16 : 2;
	for (; i < r.size(); i++) {
		if (r[i] == '.') { scale = 1 / base; continue; }
		double d = isdigit((unsigned char)r[i]) ? r[i] - '0' : tolower(r[i]) - 'a' + 10;
		if (scale) { v += d * scale; scale /= base; } else v = v * base + d;
	}
	return v;
}

// Joins tokens back into text, keeping the spaces that stood before them.
static std::string join(const std::vector<Tok>& t, size_t a, size_t b) {
	std::string s;
	for (size_t i = a; i < b; i++) s += (i > a && t[i].sp ? " " : "") + t[i].raw;
	return s;
}

// ---- Items: everything a define call hands back ----
enum { K_VAR, K_FUNC, K_RULE, K_HANDLER, K_OUTPUT };
struct Item { int kind; Engine* e; std::string name; Delegate cb = nullptr; virtual ~Item() {} };
struct Var : Item { Val v; int type = NUM; };
struct Pool { std::vector<std::unique_ptr<Node>> nodes; std::vector<std::unique_ptr<Var>> vars; };
enum { BYVAL, BYEXPR, BYHANDLE };
struct Param { int mode = BYVAL, type = NUM; Node* def = nullptr; Var* var = nullptr; };
struct Func : Item { std::vector<Param> ps; bool variadic = false; int type = NUM, level = 0; Node* body = nullptr; Pool pool; };
// A syntax rule's pattern: a literal token, a {capture}, an optional [group], a {'text'} or a {name:'regex'}.
struct El { int k; Tok lit; std::string name, def; bool hasDef = false; std::vector<El> kids; std::regex re; };
struct Rule : Item { std::vector<El> pat; std::string rep; };

enum { N_NUM, N_VAR, N_NEG, N_BIN, N_SEQ, N_IIF, N_LOCAL, N_CALL };
struct Node { int k, t = NUM, pos = 0; Val v; std::string op, sym; Var* var = nullptr; Func* f = nullptr; std::vector<Node*> a; };

struct Expr { Engine* e; Node* root = nullptr; Pool pool; std::string buf; };

// The context a callback receives: its arguments, and what it hands back.
struct Ctx {
	Engine* e;
	std::vector<Val> v;
	std::vector<Node*> x;
	std::vector<Var*> h;
	Val ret;
	int raised = 0;
	std::string msg, buf;
	std::vector<std::unique_ptr<Expr>> exprs;
};

typedef std::map<std::string, std::vector<Func*>> Funcs;
struct Engine {
	std::map<std::string, std::vector<Var*>> vars;
	Funcs funcs, infix, prefix, postfix;
	std::vector<Rule*> rules;
	std::vector<Item*> handlers;
	std::vector<std::unique_ptr<Item>> items;
	Delegate output = nullptr;
	int masks = 8 | 16; // underflow and precision loss
	int depth = 0, errNum = 0, errLoc = 0;
	bool pending = false;
	std::string errMsg, errSym, errExpr, buf;

	template <class T> T* own(T* i, const std::string& name) { i->e = this; i->name = name; items.emplace_back(i); return i; }

	// Runs one call from outside; an error is reported once, to every handler, and abandons it.
	bool guard(const std::function<void()>& f) {
		bool ok = false;
		depth++;
		try { f(); ok = true; } catch (Err& x) {
			if (!pending) {
				pending = true;
				errNum = x.num; errMsg = x.msg; errSym = x.sym; errLoc = x.loc;
				for (Item* h : handlers) { Ctx c{ this }; h->cb(&c); }
			}
		}
		if (--depth == 0) pending = false;
		return ok;
	}
	void call(Delegate cb, Ctx& c, Node* n) {
		cb(&c);
		if (pending) throw Err{ 0 };
		if (c.raised) throw Err{ c.raised, c.msg, n ? n->sym : "", n ? n->pos : 0 };
	}
	std::string text(const Val& v) {
		if (v.t == STR) return v.s;
		if (!output) return fmt(v.n);
		Ctx c{ this };
		c.v.push_back(v);
		call(output, c, nullptr);
		return c.ret.s;
	}

	double math(Node* n, const std::string& op, double a, double b) {
		std::feclearexcept(FE_ALL_EXCEPT);
		volatile double r;
		if (op == "+") r = a + b;
		else if (op == "-") r = a - b;
		else if (op == "*") r = a * b;
		else if (op == "/") r = a / b;
		else if (op == "^") r = pow(a, b);
		else if (op == "mod") r = fmod(a, b);
		else if (op == "!") {
			if (a >= 0 && a <= 170 && a == floor(a)) { double p = 1; for (int i = 2; i <= a; i++) p *= i; r = p; }
			else r = tgamma(a + 1);
		}
		else if (op == "sin") r = sin(a);
		else if (op == "cos") r = cos(a);
		else if (op == "tan") r = tan(a);
		else if (op == "atan") r = atan(a);
		else if (op == "sqrt") r = sqrt(a);
		else if (op == "abs") r = fabs(a);
		else if (op == "exp") r = exp(a);
		else r = log(a);
		int raised = std::fetestexcept(FE_ALL_EXCEPT);
		const int flags[5] = { FE_INVALID, FE_DIVBYZERO, FE_OVERFLOW, FE_UNDERFLOW, FE_INEXACT };
		for (int i = 0; i < 5; i++)
			if ((raised & flags[i]) && !(masks & (1 << i))) fail(E_INVALID + i, n->sym, n->pos);
		return r;
	}

	Val eval(Node* n) {
		switch (n->k) {
		case N_NUM: return n->v;
		case N_VAR: return n->var->v;
		case N_NEG: return num(-eval(n->a[0]).n);
		case N_SEQ: eval(n->a[0]); return eval(n->a[1]);
		case N_IIF: return eval(n->a[0]).n != 0 ? eval(n->a[1]) : eval(n->a[2]);
		case N_LOCAL: {
			Val old = n->var->v;
			n->var->v = Val();
			Val r = eval(n->a[0]);
			n->var->v = old;
			return r;
		}
		case N_CALL: return invoke(n);
		}
		Val a = eval(n->a[0]), b = n->a.size() > 1 ? eval(n->a[1]) : Val();
		const std::string& o = n->op;
		if (o == "asc") return num(a.s.empty() ? 0 : (unsigned char)a.s[0]);
		if (o == "baseconvert") return num(number(a.s, b.n));
		if (o == "+" && a.t == STR) return str(a.s + b.s);
		if (o == "=" || o == "==" || o == "<>" || o == "<" || o == ">" || o == "<=" || o == ">=") {
			int c = a.t == STR ? (a.s < b.s ? -1 : a.s > b.s) : (a.n < b.n ? -1 : a.n > b.n ? 1 : a.n == b.n ? 0 : 2);
			if (o == "<>") return num(c != 0);
			if (o == "<") return num(c == -1);
			if (o == ">") return num(c == 1);
			if (o == "<=") return num(c == -1 || c == 0);
			if (o == ">=") return num(c == 1 || c == 0);
			return num(c == 0);
		}
		return num(math(n, o, a.n, b.n));
	}

	Val invoke(Node* n) {
		Func* f = n->f;
		if (!f->cb) {
			std::vector<Val> args, saved;
			for (size_t i = 0; i < f->ps.size(); i++) args.push_back(eval(n->a[i] ? n->a[i] : f->ps[i].def));
			for (size_t i = 0; i < f->ps.size(); i++) { saved.push_back(f->ps[i].var->v); f->ps[i].var->v = args[i]; }
			Val r = eval(f->body);
			for (size_t i = 0; i < f->ps.size(); i++) f->ps[i].var->v = saved[i];
			return r;
		}
		Ctx c{ this };
		for (size_t i = 0; i < n->a.size(); i++) {
			const Param& p = f->ps[std::min(i, f->ps.size() - 1)];
			Node* a = n->a[i] ? n->a[i] : p.def;
			c.x.push_back(p.mode == BYEXPR ? a : nullptr);
			c.h.push_back(p.mode == BYHANDLE ? a->var : nullptr);
			c.v.push_back(p.mode == BYVAL ? eval(a) : Val());
		}
		call(f->cb, c, n);
		if (f->type == STR && c.ret.t != STR) return str(text(c.ret));
		return c.ret.t == f->type ? c.ret : Val();
	}

	void remove(Item* i) {
		auto drop = [i](auto& list) { for (auto it = list.begin(); it != list.end(); ++it) if (*it == i) { list.erase(it); return; } };
		std::string key = lower(i->name);
		if (i->kind == K_VAR) drop(vars[key]);
		if (i->kind == K_RULE) drop(rules);
		if (i->kind == K_HANDLER) drop(handlers);
		if (i->kind == K_FUNC) for (Funcs* t : { &funcs, &infix, &prefix, &postfix }) drop((*t)[key]);
		for (auto it = items.begin(); it != items.end(); ++it) if (it->get() == i) { items.erase(it); return; }
	}

	// ---- Syntax rules ----
	typedef std::map<std::string, std::string> Caps;
	typedef std::function<bool(size_t, Caps&)> Then;
	static bool same(const Tok& a, const Tok& b) { return a.k == b.k && (a.k == T_ID ? lower(a.raw) == lower(b.raw) : a.raw == b.raw); }
	static void defaults(const std::vector<El>& els, Caps& c) {
		for (const El& el : els) {
			if (el.k == 1 && el.hasDef && !c.count(el.name)) c[el.name] = el.def;
			defaults(el.kids, c);
		}
	}
	// Splits the token in which the first n characters typed from t[ti] on end, so that they end with
	// a token; gives the index of the token after them.
	static size_t cut(std::vector<Tok>& t, size_t ti, size_t n) {
		size_t j = ti;
		for (size_t at = 0; j + 1 < t.size(); j++) {
			at += j > ti && t[j].sp;
			if (n <= at) break;
			if (n - at < t[j].raw.size()) {
				std::vector<Tok> rest = tokenize(t[j].raw.substr(n - at), t[j].pos + (int)(n - at));
				t[j].raw.resize(n - at);
				t.insert(t.begin() + j + 1, rest.begin(), rest.end() - 1);
				return j + 1;
			}
			at += t[j].raw.size();
		}
		return j;
	}
	// Backtracking match of els[ei..] against t[ti..]; shorter captures are tried first. A {'text'} or
	// {name:'regex'} splits the token it ends in; the split is undone where the rest does not match.
	static bool match(const std::vector<El>& els, size_t ei, std::vector<Tok>& t, size_t ti, Caps& c, const Then& then) {
		if (ei == els.size()) return then(ti, c);
		const El& el = els[ei];
		if (el.k == 0) return ti < t.size() && same(t[ti], el.lit) && match(els, ei + 1, t, ti + 1, c, then);
		if (el.k == 1) {
			int depth = 0;
			for (size_t j = ti; j + 1 < t.size(); j++) {
				depth += is(t[j], "(") - is(t[j], ")");
				if (depth < 0) break;
				if (depth) continue;
				std::string s = join(t, ti, j + 1);
				if (c.count(el.name)) {
					if (c[el.name] == s && match(els, ei + 1, t, j + 1, c, then)) return true;
					continue;
				}
				c[el.name] = s;
				if (match(els, ei + 1, t, j + 1, c, then)) return true;
				c.erase(el.name);
			}
			return false;
		}
		if (el.k > 2) {
			std::string s = join(t, ti, t.size() - 1);
			std::smatch m;
			if (el.k == 3 ? s.compare(0, el.def.size(), el.def) != 0 : !std::regex_search(s, m, el.re, std::regex_constants::match_continuous))
				return false;
			size_t n = el.k == 3 ? el.def.size() : m.length(0);
			std::vector<Tok> saved = t;
			if (el.k == 4) c[el.name] = s.substr(0, n);
			if (match(els, ei + 1, t, cut(t, ti, n), c, then)) return true;
			t = saved;
			c.erase(el.name);
			return false;
		}
		Caps saved = c;
		if (match(el.kids, 0, t, ti, c, [&](size_t tj, Caps& c2) { return match(els, ei + 1, t, tj, c2, then); })) return true;
		c = saved;
		defaults(el.kids, c);
		if (match(els, ei + 1, t, ti, c, then)) return true;
		c = saved;
		return false;
	}
	static std::string expand(const std::string& r, Caps& c) {
		std::string o;
		for (size_t i = 0; i < r.size(); i++) {
			if (r[i] != '{') { o += r[i]; continue; }
			size_t j = i;
			for (int d = 0; j < r.size(); j++) if (r[j] == '{') d++; else if (r[j] == '}' && --d == 0) break;
			std::string in = r.substr(i + 1, j - i - 1);
			size_t colon = in.find(':');
			std::string name = lower(trim(in.substr(0, colon)));
			if (colon == std::string::npos) o += c[name];
			else if (c.count(name)) o += expand(trim(in.substr(colon + 1)), c);
			i = j;
		}
		return o;
	}
	// Rewrites until no rule fits, the newest rule first; each ~Eval(expr) in a replacement, the last
	// first, gives way to the value of expr.
	void rewrite(std::vector<Tok>& t) {
		for (bool again = true; again;) {
			again = false;
			for (auto r = rules.rbegin(); r != rules.rend() && !again; ++r)
				for (size_t s = 0; s + 1 < t.size() && !again; s++) {
					Caps c;
					size_t end = 0;
					if (!match((*r)->pat, 0, t, s, c, [&](size_t e, Caps&) { end = e; return true; })) continue;
					std::string repl = expand((*r)->rep, c);
					for (size_t at; (at = lower(repl).rfind("~eval(")) != std::string::npos;) {
						size_t j = at + 5;
						for (int d = 0; j < repl.size(); j++) if (repl[j] == '(') d++; else if (repl[j] == ')' && --d == 0) break;
						Pool pool;
						Val v = eval(parse(tokenize(repl.substr(at + 6, j - at - 6)), pool, {}));
						repl.replace(at, j + 1 - at, v.t == STR ? "\"" + v.s + "\"" : fmt(v.n));
					}
					std::vector<Tok> rep = tokenize(repl);
					rep.pop_back();
					for (Tok& x : rep) x.pos = t[s].pos;
					if (!rep.empty()) rep[0].sp = t[s].sp;
					t.erase(t.begin() + s, t.begin() + end);
					t.insert(t.begin() + s, rep.begin(), rep.end());
					again = true;
				}
		}
	}
	std::vector<El> pattern(const std::vector<Tok>& t, size_t& i, bool inner) {
		std::vector<El> v;
		for (; t[i].k != T_END; i++) {
			El el{ 0, t[i] };
			if (is(t[i], "]") && inner) return v;
			if (is(t[i], "[")) {
				el.k = 2;
				el.kids = pattern(t, ++i, true);
				if (t[i].k == T_END) fail(E_SYNTAX, "[", t[i].pos);
			} else if (is(t[i], "{")) {
				el.k = 1;
				if (t[++i].k == T_STR) {
					el.k = 3;
					el.def = t[i].raw.substr(1, t[i].raw.size() - 2);
					i++;
				} else if (t[i].k != T_ID) fail(E_SYNTAX, t[i].raw, t[i].pos);
				else el.name = lower(t[i++].raw);
				if (el.k == 1 && is(t[i], ":") && t[i + 1].k == T_STR) {
					el.k = 4;
					const std::string& r = t[++i].raw;
					try { el.re = std::regex(r.substr(1, r.size() - 2)); } catch (std::regex_error&) { fail(E_SYNTAX, r, t[i].pos); }
					i++;
				} else if (el.k == 1 && is(t[i], "=")) {
					size_t a = ++i;
					while (t[i].k != T_END && !is(t[i], "}")) i++;
					el.def = join(t, a, i);
					el.hasDef = true;
				}
				if (!is(t[i], "}")) fail(E_SYNTAX, t[i].raw, t[i].pos);
			}
			v.push_back(el);
		}
		return v;
	}
	Item* defineSyntax(const std::string& d, int base) {
		size_t at = d.find("::=");
		if (at == std::string::npos) fail(E_SYNTAX, d, base);
		std::string rep = trim(d.substr(at + 3));
		std::vector<Tok> t = tokenize(d.substr(0, at), base);
		size_t i = 0;
		Rule* r = own(new Rule, "");
		r->kind = K_RULE;
		try { r->pat = pattern(t, i, false); } catch (Err&) { remove(r); throw; }
		r->rep = rep;
		rules.push_back(r);
		return r;
	}

	Var* newVar(Pool& p, const std::string& name, int type) {
		Var* v = new Var;
		v->kind = K_VAR; v->e = this; v->name = name; v->type = type; v->v.t = type;
		p.vars.emplace_back(v);
		return v;
	}
	Node* parse(std::vector<Tok> t, Pool& pool, const std::vector<Var*>& scope);
	Func* header(std::vector<Tok>& t, size_t& i);
	Item* defineVariable(const std::string& d, int base);
	Item* defineFunction(const std::string& d, int base, Delegate cb);
	Item* defineOperator(const std::string& d, int base);
	Item* define(const std::string& d);
};

// ---- Parser: precedence climbing over the rewritten tokens, with static types ----
enum { L_SEQ = 1, L_CMP, L_ADD, L_MUL, L_POW = 6 };
struct Parser {
	Engine* e;
	std::vector<Tok>& t;
	Pool& pool;
	std::vector<Var*> scope;
	size_t i = 0;

	Node* mk(int k, const Tok& at) {
		Node* n = new Node;
		n->k = k; n->sym = at.raw; n->pos = at.pos; n->op = lower(at.raw);
		pool.nodes.emplace_back(n);
		return n;
	}
	[[noreturn]] void bad(int err, const Tok& at) { fail(err, at.raw, at.pos); }
	void expect(const char* s) { if (!is(t[i], s)) bad(E_SYNTAX, t[i]); i++; }
	Func* op(Funcs& table, const Tok& at) {
		if (at.k != T_ID && at.k != T_SYM) return nullptr;
		auto it = table.find(lower(at.raw));
		return it == table.end() || it->second.empty() ? nullptr : it->second.back();
	}
	int level(const Tok& at, Func*& user) {
		if ((user = op(e->infix, at))) return user->level;
		if (at.k != T_SYM && !is(at, "mod")) return 0;
		std::string o = at.raw;
		if (o == ";") return L_SEQ;
		if (o == "=" || o == "==" || o == "<>" || o == "<" || o == ">" || o == "<=" || o == ">=") return L_CMP;
		if (o == "+" || o == "-") return L_ADD;
		if (o == "*" || o == "/" || is(at, "mod")) return L_MUL;
		return o == "^" ? L_POW : 0;
	}
	Node* all() {
		Node* n = expr(L_SEQ);
		if (t[i].k != T_END) bad(E_SYNTAX, t[i]);
		return n;
	}
	Node* expr(int min) {
		Node* l = unary();
		for (;;) {
			Func* user;
			const Tok& o = t[i];
			int lv = level(o, user);
			if (!lv || lv < min) return l;
			i++;
			Node* r = expr(lv == L_POW ? lv : lv + 1);
			if (user) { l = call(user, { l, r }, o); continue; }
			Node* n = mk(lv == L_SEQ ? N_SEQ : N_BIN, o);
			n->a = { l, r };
			n->t = lv == L_SEQ || (o.raw == "+" && l->t == STR) ? r->t : NUM;
			if (lv != L_SEQ && (l->t != r->t || (l->t == STR && lv != L_CMP && o.raw != "+"))) bad(E_MISMATCH, o);
			l = n;
		}
	}
	Node* numeric(Node* n, const Tok& at) { if (n->t != NUM) bad(E_MISMATCH, at); return n; }
	Node* unary() {
		const Tok& o = t[i];
		if (Func* f = op(e->prefix, o)) { i++; return call(f, { expr(L_POW) }, o); }
		Node* n;
		if (is(o, "-")) {
			i++;
			n = mk(N_NEG, o);
			n->a = { numeric(expr(L_POW), o) };
		} else n = primary();
		for (;;) {
			const Tok& p = t[i];
			if (Func* f = op(e->postfix, p)) { i++; n = call(f, { n }, p); continue; }
			if (!is(p, "!")) return n;
			i++;
			Node* m = mk(N_BIN, p);
			m->a = { numeric(n, p) };
			n = m;
		}
	}
	bool fits(Func* f, std::vector<Node*>& a, bool count) {
		size_t np = f->ps.size();
		if (f->variadic ? a.size() < np : a.size() > np) return false;
		for (size_t j = 0; j < std::max(np, a.size()); j++) {
			const Param& p = f->ps[std::min(j, np - 1)];
			Node* x = j < a.size() ? a[j] : nullptr;
			if (!x && !p.def) return false;
			if (!count && x && (p.mode == BYHANDLE ? x->k != N_VAR : x->t != p.type)) return false;
		}
		return true;
	}
	Node* call(Func* f, std::vector<Node*> a, const Tok& at) {
		Node* n = mk(N_CALL, at);
		if (!f->variadic) a.resize(f->ps.size());
		n->f = f; n->a = a; n->t = f->type;
		return n;
	}
	Node* primary() {
		const Tok& o = t[i++];
		if (o.k == T_NUM || o.k == T_STR) {
			Node* n = mk(N_NUM, o);
			n->v = o.k == T_NUM ? num(number(o.raw)) : str(o.raw.substr(1, o.raw.size() - 2));
			n->t = n->v.t;
			return n;
		}
		if (is(o, "(")) {
			Node* n = expr(L_SEQ);
			expect(")");
			return n;
		}
		if (o.k != T_ID) bad(E_SYNTAX, o);
		std::string name = lower(o.raw);
		auto fs = e->funcs.find(name);
		bool user = fs != e->funcs.end() && !fs->second.empty();
		if (!is(t[i], "(")) {
			Node* n = mk(N_VAR, o);
			for (auto v = scope.rbegin(); v != scope.rend() && !n->var; ++v) if (lower((*v)->name) == name) n->var = *v;
			auto g = e->vars.find(name);
			if (!n->var && g != e->vars.end() && !g->second.empty()) n->var = g->second.back();
			if (!n->var) bad(E_UNDEFINED, o);
			n->t = n->var->type;
			return n;
		}
		i++;
		if (name == "local" && !user) {
			Node* n = mk(N_LOCAL, o);
			if (t[i].k != T_ID) bad(E_SYNTAX, t[i]);
			n->var = e->newVar(pool, t[i++].raw, NUM);
			expect(",");
			scope.push_back(n->var);
			n->a = { expr(L_SEQ) };
			scope.pop_back();
			expect(")");
			n->t = n->a[0]->t;
			return n;
		}
		std::vector<Node*> a;
		if (!is(t[i], ")"))
			for (;;) {
				a.push_back(is(t[i], ",") || is(t[i], ")") ? nullptr : expr(L_SEQ));
				if (is(t[i], ")")) break;
				expect(",");
			}
		i++;
		if (user) {
			for (auto f = fs->second.rbegin(); f != fs->second.rend(); ++f) if (fits(*f, a, false)) return call(*f, a, o);
			for (Func* f : fs->second) if (fits(f, a, true)) bad(E_MISMATCH, o);
			bad(E_ARGS, o);
		}
		static const std::string builtins = " sin cos tan atan sqrt abs exp log asc iif baseconvert ";
		if (builtins.find(" " + name + " ") == std::string::npos) bad(E_UNDEFINED, o);
		bool iif = name == "iif", base = name == "baseconvert";
		if (a.size() != (iif ? 3u : base ? 2u : 1u)) bad(E_ARGS, o);
		for (Node* x : a) if (!x) bad(E_ARGS, o);
		Node* n = mk(iif ? N_IIF : N_BIN, o);
		n->a = a;
		if (iif && (a[0]->t != NUM || a[1]->t != a[2]->t)) bad(E_MISMATCH, o);
		if (!iif && (a[0]->t != (name == "asc" || base ? STR : NUM) || (base && a[1]->t != NUM))) bad(E_MISMATCH, o);
		n->t = iif ? a[1]->t : NUM;
		return n;
	}
};

Node* Engine::parse(std::vector<Tok> t, Pool& pool, const std::vector<Var*>& scope) {
	rewrite(t);
	Parser p{ this, t, pool, scope };
	return p.all();
}

static int typeOf(std::vector<Tok>& t, size_t& i, int type) {
	if (!is(t[i], "as")) return type;
	if (t[++i].k != T_ID) fail(E_SYNTAX, t[i].raw, t[i].pos);
	return is(t[i++], "string") ? STR : NUM;
}

// Reads "Name(param, ...) [As Type]"; a param is [ByExpr|ByHandle] name [As Type] [= default] or name ...
Func* Engine::header(std::vector<Tok>& t, size_t& i) {
	if (t[i].k != T_ID) fail(E_SYNTAX, t[i].raw, t[i].pos);
	Func* f = own(new Func, t[i++].raw);
	f->kind = K_FUNC;
	Parser p{ this, t, f->pool };
	p.i = i;
	p.expect("(");
	while (!is(t[p.i], ")") && !f->variadic) {
		Param q;
		q.mode = is(t[p.i], "byexpr") ? BYEXPR : is(t[p.i], "byhandle") ? BYHANDLE : BYVAL;
		p.i += q.mode != BYVAL;
		if (t[p.i].k != T_ID) p.bad(E_SYNTAX, t[p.i]);
		std::string name = t[p.i++].raw;
		f->variadic = is(t[p.i], "...");
		p.i += f->variadic;
		bool typed = is(t[p.i], "as");
		q.type = typeOf(t, p.i, NUM);
		if (is(t[p.i], "=")) {
			p.i++;
			q.def = p.expr(L_SEQ);
			if (!typed) q.type = q.def->t;
		}
		q.var = newVar(f->pool, name, q.type);
		f->ps.push_back(q);
		if (!is(t[p.i], ")")) p.expect(",");
	}
	p.expect(")");
	f->type = typeOf(t, p.i, NUM);
	i = p.i;
	return f;
}

Item* Engine::defineFunction(const std::string& d, int base, Delegate cb) {
	std::vector<Tok> t = tokenize(d, base);
	size_t i = 0;
	Func* f = header(t, i);
	std::vector<Func*>& list = funcs[lower(f->name)];
	list.push_back(f);
	f->cb = cb;
	try {
		if (!cb) {
			if (!is(t[i], "=")) fail(E_SYNTAX, t[i].raw, t[i].pos);
			std::vector<Var*> scope;
			for (Param& q : f->ps) scope.push_back(q.var);
			f->body = parse(std::vector<Tok>(t.begin() + i + 1, t.end()), f->pool, scope);
			if (f->body->t != f->type) fail(E_MISMATCH, f->name, base);
		} else if (t[i].k != T_END) fail(E_SYNTAX, t[i].raw, t[i].pos);
	} catch (Err&) {
		list.pop_back();
		remove(f);
		throw;
	}
	return f;
}

// "name [As Type] [= value]": a string variable where As String or a quoted value says so.
Item* Engine::defineVariable(const std::string& d, int base) {
	std::vector<Tok> t = tokenize(d, base);
	size_t i = 0;
	if (t[i].k != T_ID) fail(E_SYNTAX, t[i].raw, t[i].pos);
	std::string name = t[i++].raw;
	bool typed = is(t[i], "as");
	int type = typeOf(t, i, NUM);
	Val v;
	v.t = type;
	if (is(t[i], "=")) {
		Pool pool;
		v = eval(parse(std::vector<Tok>(t.begin() + i + 1, t.end()), pool, {}));
		if (typed && v.t != type) fail(E_MISMATCH, name, base);
	} else if (t[i].k != T_END) fail(E_SYNTAX, t[i].raw, t[i].pos);
	Var* x = own(new Var, name);
	x->kind = K_VAR; x->type = v.t; x->v = v;
	vars[lower(name)].push_back(x);
	return x;
}

// "[Precedence("op")] {x} Op {y} := body", "Op{x} := body" or "{x}Op := body".
Item* Engine::defineOperator(const std::string& d, int base) {
	size_t at = d.find(":=");
	if (at == std::string::npos) fail(E_SYNTAX, d, base);
	std::vector<Tok> t = tokenize(d.substr(0, at), base);
	size_t i = 0;
	Func* user = nullptr;
	int level = L_ADD;
	if (is(t[0], "precedence")) {
		if (!is(t[1], "(") || t[2].k != T_STR || !is(t[3], ")")) fail(E_SYNTAX, t[0].raw, t[0].pos);
		std::vector<Tok> o = tokenize(t[2].raw.substr(1, t[2].raw.size() - 2));
		Pool pool;
		std::vector<Tok> none;
		level = Parser{ this, none, pool }.level(o[0], user);
		i = 4;
	}
	std::vector<Tok> names, sym;
	while (t[i].k != T_END) {
		if (is(t[i], "{") && t[i + 1].k == T_ID && is(t[i + 2], "}")) { names.push_back(t[i + 1]); i += 3; }
		else { if (!sym.empty()) fail(E_SYNTAX, t[i].raw, t[i].pos); sym.push_back(t[i++]); }
	}
	if (sym.empty() || names.empty() || names.size() > 2 || (names.size() == 2 && !(names[0].pos < sym[0].pos && sym[0].pos < names[1].pos)))
		fail(E_SYNTAX, d, base);
	Funcs& table = names.size() == 2 ? infix : names[0].pos > sym[0].pos ? prefix : postfix;
	Func* f = own(new Func, sym[0].raw);
	f->kind = K_FUNC;
	f->level = level;
	std::vector<Var*> scope;
	for (Tok& n : names) {
		Param q;
		q.var = newVar(f->pool, n.raw, NUM);
		f->ps.push_back(q);
		scope.push_back(q.var);
	}
	try {
		f->body = parse(tokenize(d.substr(at + 2), base + (int)at + 2), f->pool, scope);
		if (f->body->t != NUM) fail(E_MISMATCH, f->name, base);
	} catch (Err&) { remove(f); throw; }
	table[lower(f->name)].push_back(f);
	return f;
}

Item* Engine::define(const std::string& d) {
	size_t colon = d.find(':');
	std::string kind = lower(trim(d.substr(0, colon)));
	int base = (int)colon + 1;
	std::string rest = colon == std::string::npos ? "" : d.substr(base);
	if (kind == "var" || kind == "const") return defineVariable(rest, base);
	if (kind == "func") return defineFunction(rest, base, nullptr);
	if (kind == "op") return defineOperator(rest, base);
	if (kind == "syntax") return defineSyntax(rest, base);
	if (kind != "macro") fail(E_SYNTAX, trim(d.substr(0, colon)), 0);
	// A macro becomes a syntax rule whose replacement is the body with each parameter's text put in.
	size_t eq = rest.find('=');
	if (eq == std::string::npos) fail(E_SYNTAX, rest, base);
	std::vector<Tok> head = tokenize(rest.substr(0, eq), base), body = tokenize(rest.substr(eq + 1));
	std::string pattern = head[0].raw + "(", sep;
	std::vector<std::string> params;
	for (size_t i = 2; i + 1 < head.size(); i += 2) {
		if (head[i].k != T_ID) fail(E_SYNTAX, head[i].raw, head[i].pos);
		params.push_back(lower(head[i].raw));
		pattern += sep + "{" + head[i].raw + "}";
		sep = ", ";
	}
	for (Tok& x : body)
		for (std::string& p : params) if (x.k == T_ID && lower(x.raw) == p) x.raw = "{" + p + "}";
	return defineSyntax(pattern + ") ::= " + join(body, 0, body.size()), base);
}

// ---- Exports ----
#define EXPORT extern "C" __attribute__((visibility("default")))

EXPORT void* CreateuCalc() { return new Engine; }

EXPORT void* AddErrorHandler(Engine* e, Delegate cb, int) {
	Item* h = e->own(new Item, "");
	h->kind = K_HANDLER;
	h->cb = cb;
	e->handlers.push_back(h);
	return h;
}

EXPORT void* SetOutput_Overload_uCalc_Callback(Engine* e, Delegate cb, const char* type) {
	e->output = cb;
	Item* h = e->own(new Item, type);
	h->kind = K_OUTPUT;
	h->cb = cb;
	return h;
}

static void* defining(Engine* e, const char* d, const std::function<Item*()>& f) {
	Item* r = nullptr;
	e->errExpr = d;
	e->guard([&] { r = f(); });
	return r;
}
EXPORT void* DefineFunction(Engine* e, const char* d, Delegate cb) { return defining(e, d, [&] { return e->defineFunction(d, 0, cb); }); }
EXPORT void* DefineSyntax(Engine* e, const char* d) { return defining(e, d, [&] { return e->defineSyntax(d, 0); }); }
EXPORT void* DefineVariable(Engine* e, const char* d, void*) { return defining(e, d, [&] { return e->defineVariable(d, 0); }); }
EXPORT void* Define(Engine* e, const char* d, void*, void*) { return defining(e, d, [&] { return e->define(d); }); }

EXPORT void ReleaseItem(Item* i) { i->e->remove(i); }
EXPORT void SetVariableValue(Var* v, double n) { v->v = num(n); }

EXPORT const char* EvalStr(Engine* e, const char* s) {
	e->errExpr = s;
	if (!e->guard([&] { Pool pool; e->buf = e->text(e->eval(e->parse(tokenize(s), pool, {}))); })) e->buf = e->errMsg;
	return e->buf.c_str();
}

EXPORT void* Parse(Engine* e, const char* s, const char*) {
	Expr* x = new Expr{ e };
	e->errExpr = s;
	e->guard([&] { x->root = e->parse(tokenize(s), x->pool, {}); });
	return x;
}
EXPORT double Evaluate(Expr* x) {
	double r = NAN;
	if (x->root) x->e->guard([&] { Val v = x->e->eval(x->root); if (v.t == NUM) r = v.n; });
	return r;
}
EXPORT const char* EvaluateStr(Expr* x) {
	x->buf = "";
	if (x->root) x->e->guard([&] { x->buf = x->e->text(x->e->eval(x->root)); });
	return x->buf.c_str();
}
EXPORT void ReleaseExpr(Expr* x) { delete x; }

EXPORT int ErrorNumber(Engine* e) { return e->errNum; }
EXPORT const char* ErrorMessage(Engine* e, int n) {
	return n == e->errNum ? e->errMsg.c_str() : n > 0 && n < E_COUNT ? messages[n] : "";
}
EXPORT const char* ErrorSymbol(Engine* e) { return e->errSym.c_str(); }
EXPORT int ErrorLocation(Engine* e) { return e->errLoc; }
EXPORT const char* ErrorExpression(Engine* e) { return e->errExpr.c_str(); }

EXPORT void FPEnvToggleExceptionMask(Engine* e, int bit) {
	for (int i = 0; i < 5; i++) if (bit == 1 << i) e->masks ^= bit;
}

EXPORT int ArgCount(Ctx* c) { return (int)c->v.size(); }
EXPORT double Arg(Ctx* c, int i) { return i >= 1 && i <= (int)c->v.size() ? c->v[i - 1].n : 0; }
EXPORT const char* ArgStr(Ctx* c, int i) {
	c->buf = i >= 1 && i <= (int)c->v.size() ? (c->v[i - 1].t == STR ? c->v[i - 1].s : fmt(c->v[i - 1].n)) : "";
	return c->buf.c_str();
}
EXPORT void* ArgExpr(Ctx* c, int i) {
	if (i < 1 || i > (int)c->x.size() || !c->x[i - 1]) return nullptr;
	c->exprs.emplace_back(new Expr{ c->e, c->x[i - 1] });
	return c->exprs.back().get();
}
EXPORT void* ArgObj(Ctx* c, int i) { return i >= 1 && i <= (int)c->h.size() ? c->h[i - 1] : nullptr; }
EXPORT void Return(Ctx* c, double v) { c->ret = num(v); }
EXPORT void ReturnStr(Ctx* c, const char* s) { c->ret = str(s); }
EXPORT int ErrorRaise(Ctx* c, int n) {
	c->raised = n > 0 && n < E_COUNT ? n : E_INTERNAL;
	c->msg = messages[c->raised];
	return c->raised;
}
EXPORT int ErrorRaiseMessage(Ctx* c, const char* s) {
	c->raised = E_RAISED;
	c->msg = s;
	return c->raised;
}
